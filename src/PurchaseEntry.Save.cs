/*
 * Saves a purchase entry from the form to SQL Server in one button handler. It checks the header
 * fields. On modify, it first takes the earlier save's quantities back out of stock and deletes
 * the earlier lines. It then writes each grid row as a purchase line and merges its quantity, free
 * quantity, cost, MRP and expiry into the stock tables. Last, it inserts or updates the entry
 * total, a supplier credit record and a day-book payment row. The supprefno flag picks one of two
 * near-identical sequences, and every step shares the form's con, cmd, da, ds and reader fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class PurchaseEntry : Form
    {
        #region "Save"
        /// <summary>
        /// The whole save runs on the UI thread in one pass. Any exception from any step stops the
        /// save at that step and is reported by the catch blocks at the end. A grid cell that is
        /// not a number or date is enough to cause one. No SqlTransaction is opened, so every
        /// statement that already ran stays in the database when a later one fails.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both validation branches and every database step sit in this one try, so they share
            // the same error reporting. The finally block closes con in case an exception fired
            // between an Open and its matching Close.
            try
            {
                // Both check boxes become "Y" or "N" strings before any validation. Both branches
                // later write chktprc to the PETotal TaxPayable column and oddisc to its CHKOD
                // column, whether the header row is inserted or updated.
                chktprc = (chkTP.Checked ? "Y" : "N");
                oddisc = (chkOD.Checked ? "Y" : "N");
                string aa;
                // Turns the code picked in cmbSettMode into its Settlement_Mode text. Later
                // branches compare this looked-up text against fixed labels such as "C - CASH
                // PAYMENT". The SETTMODE and Settlement_Mode columns, however, store the combo
                // text itself.
                aa = "select Settlement_Mode from APOS_Settlement_Master where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(aa, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSettMode.Text.Trim());
                ds = new DataSet();
                // Fill opens con when it is closed and closes it again afterwards, so this lookup
                // needs no explicit Open. The result replaces whatever ds held before, which is
                // how ds is reused throughout the handler.
                da.Fill(ds, "APOS_Settlement_Master");
                // A code with no master row leaves getsettmode empty, and a blank combo does the
                // same. An empty string matches none of the labelled modes below, so the payment
                // split falls through to its credit default. When the combo is blank, a supplier
                // credit record is also written.
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    getsettmode = ds.Tables["APOS_Settlement_Master"].Rows[0]["Settlement_Mode"].ToString();
                }
                else
                {
                    getsettmode = "";
                }
                // supprefno is a string flag compared with the literal "True". With "True" the
                // user must type the supplier reference number into txtPENo. Any other value
                // selects the second branch further down, which skips that check and calls the PE
                // series methods on new entries. Both branches otherwise write the same tables in
                // the same order.
                if (supprefno == "True")
                {
                    // Fields are checked one at a time in this order: location, supplier
                    // reference, reference number, supplier code, grid rows. The first failure
                    // shows a tooltip titled "Empty" on that control, moves focus there and ends
                    // the handler without touching the database.
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Location", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtPENo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        // txtPENo is only required in this branch. Its trimmed text becomes
                        // Pur_EntryNo on every purchase line and PInvoiceNo on the supplier credit
                        // record.
                        tooltip.Show("Please Enter Supplier Reference No", txtPENo);
                        txtPENo.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        // txtRefNo is the key for everything saved here. Purchase lines and the
                        // PETotal header carry it as Reference_No, the credit record as
                        // AR_ReceiptNo and the day-book row as Narration. Each is found again by
                        // this value together with location, session and firm.
                        tooltip.Show("Please Enter Reference No", txtRefNo);
                        txtRefNo.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtSupCode.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        // The supplier code goes onto each purchase line, into
                        // PurchaseMaster.Supplier_Code on most stock updates, and into Cust_Code
                        // on the credit record.
                        tooltip.Show("Supplier code should not Empty", txtSupCode);
                        txtSupCode.Focus();
                    }
                    else if (dgvITEMENTRY.Rows.Count == 0)
                    {
                        // Rows.Count counts every grid row, and any row at all passes this check.
                        // The loop below runs once per row and reads its cells by fixed column
                        // index.
                        MessageBox.Show("Must be one item in data grid");
                    }
                    else
                    {
                        // A new entry in this branch only calls GETPEPRCURRSERIES before writing;
                        // the second branch also calls GETPECURRSERIES at this point. The series
                        // calls for the following entry come after a successful save.
                        if (rbtnNEW.Checked == true)
                        {
                            GETPEPRCURRSERIES();
                        }
                        // Modify must run before the grid rows are written. It subtracts from
                        // stock what the earlier save of this reference added, then deletes the
                        // earlier purchase lines. The loop below then adds the edited quantities
                        // onto a base without the old ones. Without this step each modify would
                        // count the old quantities a second time.
                        if (rbtnMODIFY.Checked == true)
                        {
                            string ls;
                            //PREVIOUS FIN QOH DELETE
                            ls = "select Item_Code,Quantity,Free_Qty,MRP from APOS_PurchaseEntry where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                            // Loads the lines saved earlier under this reference, location,
                            // session and firm. The delete that follows uses the same key. Item
                            // code, quantity, free quantity and MRP are all that is needed to undo
                            // each line's effect on stock.
                            da = new SqlDataAdapter(ls, con);
                            da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            // dt holds the old lines. When it is empty, nothing was saved under
                            // this key before and the reversal loop is skipped. The delete below
                            // still runs and removes nothing.
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                // Each old line is reversed on its own. An item that appears on
                                // two old lines is reduced twice. The stock row is re-read for
                                // each line, so reductions made earlier in this loop are already
                                // included in what is read.
                                foreach (DataRow row in dt.AsEnumerable())
                                {
                                    //PREVIOUS FIN QOH DELETE QUERY
                                    ms = "select Expiry_Date,QOH,Expire,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    // The stock row for the old line's item at the current
                                    // location and firm is read into a fresh DataSet. Fill opens
                                    // and closes con on its own here because con is closed.
                                    da = new SqlDataAdapter(ms, con);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // An item with no stock row at this location is skipped
                                    // entirely. Its old quantity is not reversed in PurchaseMaster
                                    // or in TempRate.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        fqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString());
                                        expire = ds.Tables[0].Rows[0]["Expire"].ToString();
                                        qohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                        fqtysref = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString());
                                        // QOH loses the old line's quantity and Free_Qty loses its
                                        // free quantity. Example: stock QOH 50 and Free_Qty 5, old
                                        // line Quantity 10 and Free_Qty 2, written back as QOH 40
                                        // and Free_Qty 3.
                                        sqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString()) - Convert.ToDouble(row["Quantity"].ToString());
                                        sfqtysref = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString()) - Convert.ToDouble(row["Free_Qty"].ToString());
                                        // FQOH is reduced by the old Quantity only, not by the old
                                        // free quantity. With FQOH 55 and an old line of Quantity
                                        // 10 and Free_Qty 2, the FQOH written back is 45.
                                        sfqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString()) - Convert.ToDouble(row["Quantity"].ToString());
                                        // With savemrp "True", TempRate has one row per item,
                                        // location and firm, so the lookup ignores MRP. Any other
                                        // value keeps one row per MRP, and the old line's MRP
                                        // picks that row. The per-row TempRate writes later use
                                        // the same switch, so reversal and writing agree on the
                                        // key.
                                        if (savemrp == "True")
                                        {
                                            //PREVIOUS ITEM TEMP RATE QOH DELETE
                                            con.Open();
                                            // This first query only tests whether a matching
                                            // TempRate row exists. The quantities themselves are
                                            // fetched by the second query inside the if.
                                            string tp = "select MRP from APOS_TempRate where Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(tp, con);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                            // Only HasRows is read from the reader. Closing con
                                            // right after also closes the reader. That has to
                                            // happen before this connection is opened again or
                                            // used by Fill for the next query.
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            // With no TempRate row there is nothing to reduce
                                            // there, and only PurchaseMaster is adjusted below.
                                            if (hasRate)
                                            {
                                                string mq;
                                                mq = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(mq, con);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                // The row count is checked again because the
                                                // existence test and this read are separate queries.
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    itpqoh = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                                    itpfqty = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString());
                                                    // Same subtraction as for PurchaseMaster. TempRate
                                                    // QOH 20 and Free_Qty 3, with an old line of
                                                    // Quantity 10 and Free_Qty 2, become QOH 10 and
                                                    // Free_Qty 1. itpqoh and itpfqty keep the figures as
                                                    // read.
                                                    sitpqoh = itpqoh - Convert.ToDouble(row["Quantity"].ToString());
                                                    sitpfty = itpfqty - Convert.ToDouble(row["Free_Qty"].ToString());
                                                    string mr;
                                                    // The doubles are turned into text with ToString and
                                                    // placed in quotes inside the SQL text. The WHERE
                                                    // clause uses item, location and firm only, matching
                                                    // the MRP-less key of this branch.
                                                    mr = "update APOS_TempRate set QOH='" + sitpqoh.ToString() + "',Free_Qty='" + sitpfty.ToString() + "' where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                    cmd = new SqlCommand(mr, con);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //PREVIOUS ITEM TEMP RATE QOH DELETE
                                            con.Open();
                                            // MRP-keyed variant: the old line's MRP is part of the
                                            // key, so only the TempRate row for that price is
                                            // reduced. If no row carries that MRP, the reversal is
                                            // skipped and TempRate keeps its quantities.
                                            string tp = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(tp, con);
                                            cmd.Parameters.AddWithValue("@MRP", row["MRP"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasRate)
                                            {
                                                string mq;
                                                // The quantities are read with the same four-part
                                                // key as the existence test above, so the row found
                                                // there is the one read here.
                                                mq = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + row["Item_Code"].ToString() + "' and MRP='" + row["MRP"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(mq, con);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    itpqoh = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                                    itpfqty = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString());
                                                    // Example: TempRate QOH 30 for this MRP, minus old
                                                    // Quantity 10, leaves 20. Rows for the item's other
                                                    // MRPs are not read or changed.
                                                    sitpqoh = itpqoh - Convert.ToDouble(row["Quantity"].ToString());
                                                    sitpfty = itpfqty - Convert.ToDouble(row["Free_Qty"].ToString());
                                                    string mr;
                                                    // The update repeats the MRP condition, so rows for
                                                    // the item's other prices keep their quantities.
                                                    mr = "update APOS_TempRate set QOH='" + sitpqoh.ToString() + "',Free_Qty='" + sitpfty.ToString() + "' where Item_Code='" + row["Item_Code"].ToString() + "' and MRP='" + row["MRP"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                    cmd = new SqlCommand(mr, con);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();
                                                }
                                            }
                                        }
                                        // This write comes after the TempRate step but uses the
                                        // figures captured before it. The TempRate reads and
                                        // writes above do not change what PurchaseMaster receives.
                                        ms = "update APOS_PurchaseMaster set QOH='" + sqohsref.ToString() + "' ,FQOH='" + sfqohsref.ToString() + "',Free_Qty='" + sfqtysref.ToString() + "' where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(ms, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }

                            string ls2;
                            // Removes all earlier purchase lines of this reference at this
                            // location, session and firm. The grid rows inserted below take their
                            // place. It runs even when no earlier lines were found.
                            ls2 = "delete from APOS_PurchaseEntry where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(ls2, con);
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();


                        }
                        // Each grid row goes through the same steps in order: work out its expiry
                        // date and free quantity, insert its purchase line, then merge it into the
                        // stock tables. iexpdate and fqty1 are form fields overwritten for every
                        // row and read by every later step for that row.
                        for (int j = 0; j < dgvITEMENTRY.Rows.Count; j++)
                        {
                            // Cell 11 holds the expiry date. A null or blank cell falls back to
                            // today's date formatted dd/MM/yyyy. That is the day-first shape SQL
                            // Server's style 103 in the Convert calls below expects.
                            if (dgvITEMENTRY[11, j].Value != null && dgvITEMENTRY[11, j].Value.ToString() != string.Empty)
                            {
                                // The cell's displayed text is used as it is. It is later parsed
                                // twice: by Convert.ToDateTime under the current culture and by
                                // SQL Convert with style 103 (dd/mm/yyyy). The grid must therefore
                                // show dates in a form both accept.
                                iexpdate = dgvITEMENTRY.Rows[j].Cells[11].FormattedValue.ToString();
                            }
                            else
                            {
                                iexpdate = DateTime.Now.ToString("dd/MM/yyyy");
                            }
                            // Cell 9 holds the free quantity, and an empty cell counts as 0. This
                            // branch tests FormattedValue here; the second branch tests Value
                            // before converting.
                            if (dgvITEMENTRY[9, j].FormattedValue != null && dgvITEMENTRY[9, j].FormattedValue.ToString() != string.Empty)
                            {
                                fqty1 = Convert.ToDouble(dgvITEMENTRY[9, j].FormattedValue);
                            }
                            else
                            {
                                fqty1 = 0;
                            }
                            #region "PurchaseEntry Master"
                            string mw;
                            // Writes one APOS_PurchaseEntry row per grid row. Cells map by index:
                            // 0 serial, 1 item code, 2 part number, 3 description, 4 UOM, 5 rate,
                            // 6 quantity, 7 amount, 8 tax, 9 free quantity, 10 batch, 11 expiry.
                            // Cells 12 to 18 hold tax and discount figures, and 19 to 33 hold
                            // further price, scheme, rate, cess, discount and BBD columns. The
                            // second branch writes the same list without BBD.
                            mw = "insert into APOS_PurchaseEntry(S_No,Location,Pur_EntryNo,Reference_No,Date,Expiry_Date,Free_Qty,Batch_No,Item_Code,PartNo,Item_Description,UOM,Rate,Quantity,Amount,Tax,Supplier_Code,Supplier_Name,Employee_Code,Employee_Name,Cal_Vat,Cal_Amt,Pur_Cost,tax_Amt,DiscPer,DiscAmt,NonTax_Amt,Session,Firm,VT,VT_Value,ST,ST_Value,MRP,Pur_Deal,Scheme,Rate_F,Rate_S,Rate_T,CessPer,CessAmt,ODDISCPER,ODDISCAMT,BBD,PONO,PEDATE,PEType,PESTATUS)values(@S_No,@Location,@Pur_EntryNo,@Reference_No,@Date,@Expiry_Date,@Free_Qty,@Batch_No,@Item_Code,@PartNo,@Item_Description,@UOM,@Rate,@Quantity,@Amount,@Tax,@Supplier_Code,@Supplier_Name,@Employee_Code,@Employee_Name,@Cal_Vat,@Cal_Amt,@Pur_Cost,@tax_Amt,@DiscPer,@DiscAmt,@NonTax_Amt,@Session,@Firm,@VT,@VT_Value,@ST,@ST_Value,@MRP,@Pur_Deal,@Scheme,@Rate_F,@Rate_S,@Rate_T,@CessPer,@CessAmt,@ODDISCPER,@ODDISCAMT,@BBD,@PONO,@PEDATE,@PEType,@PESTATUS)";
                            cmd = new SqlCommand(mw, con);
                            // S_No is read from Value, not FormattedValue, so a null serial cell
                            // throws NullReferenceException here.
                            cmd.Parameters.AddWithValue("@S_No", dgvITEMENTRY.Rows[j].Cells[0].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Pur_EntryNo", txtPENo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            // Date comes from the invoice date control's text, parsed by
                            // Convert.ToDateTime under the current culture. The same text later
                            // becomes PurDate on the header and the date on the credit and
                            // day-book rows.
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateInv.Text));
                            // Here iexpdate is converted on the client. Wherever it is spliced
                            // into SQL text below, SQL Server converts it instead with style 103.
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PartNo", dgvITEMENTRY.Rows[j].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@UOM", dgvITEMENTRY.Rows[j].Cells[4].FormattedValue.ToString());
                            // Most cell values are passed as strings, and SQL Server converts them
                            // to the column types when the statement runs. A cell that cannot be
                            // converted raises a SqlException, and the save stops with the
                            // database-error caption.
                            cmd.Parameters.AddWithValue("@Rate", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Quantity", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Amount", dgvITEMENTRY.Rows[j].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                            // Free quantity is passed as the double computed above, so a blank
                            // cell is stored as 0, not as empty text.
                            cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                            cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Cal_Vat", dgvITEMENTRY.Rows[j].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Cal_Amt", dgvITEMENTRY.Rows[j].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Tax_Amt", dgvITEMENTRY.Rows[j].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@DiscPer", dgvITEMENTRY.Rows[j].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@DiscAmt", dgvITEMENTRY.Rows[j].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEMENTRY.Rows[j].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Supplier_Name", txtSupName.Text.Trim());
                            // The same cashier value fills both the employee code column and the
                            // employee name column.
                            cmd.Parameters.AddWithValue("@Employee_Code", cashier);
                            cmd.Parameters.AddWithValue("@Employee_Name", cashier);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@VT", dgvITEMENTRY.Rows[j].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VT_Value", dgvITEMENTRY.Rows[j].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ST", dgvITEMENTRY.Rows[j].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ST_Value", dgvITEMENTRY.Rows[j].Cells[22].FormattedValue.ToString());
                            // The MRP written here, from cell 23, is the value a later modify uses
                            // to find this line's TempRate row when savemrp is not "True".
                            cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Pur_Deal", dgvITEMENTRY.Rows[j].Cells[24].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Scheme", dgvITEMENTRY.Rows[j].Cells[25].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate_F", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate_S", dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate_T", dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CessPer", dgvITEMENTRY.Rows[j].Cells[29].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CessAmt", dgvITEMENTRY.Rows[j].Cells[30].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ODDISCPER", dgvITEMENTRY.Rows[j].Cells[31].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ODDISCAMT", dgvITEMENTRY.Rows[j].Cells[32].FormattedValue.ToString());
                            // BBD from cell 33 is written only in this branch; the second branch's
                            // insert has no BBD column.
                            cmd.Parameters.AddWithValue("@BBD", dgvITEMENTRY.Rows[j].Cells[33].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PONO", txtPONO.Text.Trim());
                            // PEDATE is taken from datepe here; the second branch uses date for
                            // the same column.
                            cmd.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(datepe));
                            // Every line is stamped PEType "PE" and PESTATUS "Completed". The
                            // PETotal header gets a matching pair when it is first inserted.
                            cmd.Parameters.AddWithValue("@PEType", "PE");
                            cmd.Parameters.AddWithValue("@PESTATUS", "Completed");
                            // Each statement opens con, runs, and closes it again. No statement
                            // here depends on an earlier one leaving the connection open.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            #endregion
                            #region "PurchaseMaster"
                            con.Open();
                            // cl says whether the item code exists in APOS_Item_Master for this
                            // firm. When it does not, the purchase line above stays written but no
                            // stock table changes for this row.
                            bool cl = false;
                            string no = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(no, con);
                            // The item code is read from Value here but from FormattedValue for
                            // the purchase line. Both must give the same text for the line and the
                            // stock to refer to the same item.
                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader copi = null;
                            // ExecuteReader serves as an existence test: only HasRows is read.
                            // Closing con below ends the open result so the connection can be
                            // reused.
                            copi = cmd.ExecuteReader();
                            cl = copi != null && copi.HasRows;
                            con.Close();

                            // Inside this block the row either updates the item's existing stock
                            // row for this location or, when none exists, creates one from the
                            // item master. The second case is the "HQ add item" branch.
                            if (cl == true)
                            {
                                con.Open();
                                // Checks for a stock row of this item at the chosen location and
                                // firm. That row is the one every update below targets.
                                string ne = "select Item_Code,Item_Description,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(ne, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader ct = null;
                                ct = cmd.ExecuteReader();
                                // inLocation chooses between updating the existing stock row and
                                // creating a new one.
                                bool inLocation = ct != null && ct.HasRows;
                                con.Close();
                                if (inLocation)
                                {
                                    // pedc "False" selects plain accumulation: the received
                                    // quantity is always added to stock, and cost, MRP and expiry
                                    // are overwritten. Any other value selects the rule-based
                                    // branch further down. That branch looks at the Expire flag,
                                    // the stored expiry, the stored cost and the stock left before
                                    // choosing what to do.
                                    if (pedc == "False")
                                    {
                                        //Purchasemaster
                                        ht = "select Purchase_Cost,Expire,Expiry_Date,QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        // Reads cost, expiry, the Expire flag and FQOH of the
                                        // stock row into opcost, edate, expire and qohpe. In this
                                        // branch only the second read's figures drive the writes;
                                        // these fields are simply refreshed.
                                        da = new SqlDataAdapter(ht, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_PurchaseMaster");
                                        con.Close();
                                        DataRow rp;
                                        // Rows[0] exists here because inLocation found a matching
                                        // row just before.
                                        rp = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                        opcost = rp["Purchase_Cost"].ToString();
                                        edate = rp["Expiry_Date"].ToString();
                                        // qohpe is the stored FQOH, that is quantity plus free
                                        // quantity, not plain QOH.
                                        qohpe = Convert.ToDouble(rp["FQOH"].ToString());
                                        expire = rp["Expire"].ToString();
                                        ht = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        // A second read of the same stock row. The DataSet table
                                        // is named "APOS_Item_Master" only as a label; the data
                                        // comes from APOS_PurchaseMaster.
                                        da = new SqlDataAdapter(ht, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Item_Master");
                                        con.Close();
                                        DataRow trw = ds.Tables["APOS_Item_Master"].Rows[0];
                                        // A NULL column becomes an empty string through ToString,
                                        // so a missing free quantity counts as 0 instead of
                                        // failing the conversion.
                                        if (string.IsNullOrEmpty(trw["Free_Qty"].ToString()))
                                        { fqty = 0; }
                                        else
                                        { fqty = Convert.ToDouble(trw["Free_Qty"].ToString()); }
                                        // New totals are the stored values plus this row. QOH 40
                                        // and Free_Qty 3, with grid quantity 12 and free 1, give
                                        // qoh1 52, freeqty 4 and FQOH 56. FQOH is rebuilt from the
                                        // new QOH and free quantity; the stored FQOH is not added
                                        // to.
                                        if (string.IsNullOrEmpty(trw["QOH"].ToString()))
                                        {
                                            qoh = 0;
                                            freeqty = (fqty + fqty1).ToString();
                                            qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value)).ToString();
                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                        }
                                        else
                                        {
                                            qoh = Convert.ToDouble(trw["QOH"].ToString());
                                            freeqty = (fqty + fqty1).ToString();
                                            qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value)).ToString();
                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                        }

                                        // qoh1, freeqty and FQOH are fixed at this point. The
                                        // TempRate block below reuses the shared qoh and fqty
                                        // fields for its own figures. The PurchaseMaster update
                                        // after it must therefore keep using qoh1, freeqty and
                                        // FQOH, not qoh or fqty.
                                        string tnq, xq;
                                        // Per-row TempRate upkeep follows the same savemrp key
                                        // rule as the modify reversal: item only when "True", item
                                        // and MRP otherwise. A matching row is topped up and a
                                        // missing one is inserted.
                                        if (savemrp == "True")
                                        {
                                            con.Open();
                                            string uii = "select MRP from APOS_TempRate where Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(uii, con);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            // Existence test only. Closing con ends the reader so
                                            // the Fill below can use the connection.
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            // When a price row exists, its stored quantities are
                                            // fetched and this row's quantities added. Otherwise a
                                            // new row is inserted with this row's figures alone.
                                            if (hasRate)
                                            {
                                                string items;
                                                items = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(items, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_TempRate");
                                                con.Close();
                                                // hasRate guarantees a row here, unless the row was
                                                // removed between the two queries.
                                                DataRow wps = ds.Tables["APOS_TempRate"].Rows[0];
                                                // From here fqty and qoh hold TempRate figures,
                                                // replacing the PurchaseMaster ones read above.
                                                // qoh1, freeqty and FQOH still hold the
                                                // PurchaseMaster totals.
                                                if (string.IsNullOrEmpty(wps["Free_Qty"].ToString()))
                                                {
                                                    fqty = 0;
                                                }
                                                else
                                                {
                                                    fqty = Convert.ToDouble(wps["Free_Qty"].ToString());
                                                }
                                                if (string.IsNullOrEmpty(wps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    trfqty = fqty + fqty1;
                                                    // TempRate QOH 20 and Free_Qty 2, with grid quantity
                                                    // 12 and free 1, give trqoh 32 and trfqty 3.
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value);
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(wps["QOH"].ToString());
                                                    trfqty = fqty + fqty1;
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value);
                                                }

                                                // The key ignores MRP in this branch, so MRP is
                                                // overwritten with the grid's MRP from cell 23,
                                                // along with the three rates from cells 26 to 28.
                                                // ModifyDate is built on the server from the date
                                                // text with style 103, so date must be day-first.
                                                xq = "update APOS_TempRate set Rate_F='" + dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString() + "',Rate_S='" + dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString() + "',Rate_T='" + dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString() + "',QOH='" + trqoh.ToString() + "',Free_Qty='" + trfqty.ToString() + "',Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax,Pur_CostLP=@Pur_CostLP,MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "',ModifyDate=Convert(DateTime,'" + date + "',103) where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(xq, con);
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                // CALPURCOSTLP is called with the tax cell first and
                                                // the rate cell second, the same order at every call
                                                // in this handler. Its result is stored as
                                                // Pur_CostLP.
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else
                                            {
                                                // First time this item is seen at the location: the
                                                // row starts with this grid row's quantity and free
                                                // quantity. CreateDate and ModifyDate both come from
                                                // date, and POS_Code comes from defpos.
                                                tnq = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,QOH,Free_Qty,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP,CreateDate,ModifyDate,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@Pur_Tax,@Pur_CostLP,@CreateDate,@ModifyDate,@POS_Code,@Location,@Firm)";
                                                cmd = new SqlCommand(tnq, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_F", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_S", dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_T", dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@QOH", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                // Expiry_Date is only set when the TempRate row is
                                                // created; the update statements leave it as it was.
                                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        else
                                        {
                                            // MRP-keyed branch: the grid MRP in cell 23 selects
                                            // the row. A new MRP therefore creates a further
                                            // TempRate row for the item and leaves the rows for
                                            // other MRPs unchanged.
                                            con.Open();
                                            string uii = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(uii, con);
                                            cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasRate)
                                            {
                                                string items;
                                                // The quantity read repeats the MRP condition, so
                                                // the row read is the one the existence test found.
                                                items = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(items, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_TempRate");
                                                con.Close();
                                                DataRow wps = ds.Tables["APOS_TempRate"].Rows[0];
                                                if (string.IsNullOrEmpty(wps["Free_Qty"].ToString()))
                                                {
                                                    fqty = 0;
                                                }
                                                else
                                                {
                                                    fqty = Convert.ToDouble(wps["Free_Qty"].ToString());
                                                }
                                                if (string.IsNullOrEmpty(wps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    trfqty = fqty + fqty1;
                                                    // Same arithmetic as the item-keyed branch, applied
                                                    // to the row for this MRP only.
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value);
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(wps["QOH"].ToString());
                                                    trfqty = fqty + fqty1;
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value);
                                                }
                                                // MRP is in the WHERE clause here instead of the SET
                                                // list, so this branch never changes the stored MRP.
                                                xq = "update APOS_TempRate set Rate_F='" + dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString() + "',Rate_S='" + dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString() + "',Rate_T='" + dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString() + "',QOH='" + trqoh.ToString() + "',Free_Qty='" + trfqty.ToString() + "',Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax,Pur_CostLP=@Pur_CostLP,ModifyDate=Convert(DateTime,'" + date + "',103) where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(xq, con);
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else
                                            {
                                                // Creates the price row for this MRP with this grid
                                                // row's quantities, in the same shape as the
                                                // item-keyed insert above.
                                                tnq = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,QOH,Free_Qty,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP,CreateDate,ModifyDate,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@Pur_Tax,@Pur_CostLP,@CreateDate,@ModifyDate,@POS_Code,@Location,@Firm)";
                                                cmd = new SqlCommand(tnq, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_F", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_S", dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_T", dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString());
                                                // QOH comes from cell 6's Value here, while the
                                                // item-keyed insert uses FormattedValue. Both must
                                                // show the same number.
                                                cmd.Parameters.AddWithValue("@QOH", dgvITEMENTRY.Rows[j].Cells[6].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        // Writes the accumulated totals back to the stock row.
                                        // Purchase_Cost takes the rate from cell 5, while the item
                                        // master below takes cell 14, so the two cost columns come
                                        // from different grid columns.
                                        ht = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + qoh1 + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "',Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(ht, con);
                                        cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                        // Purchase_CostLP is derived by CALPURCOSTLP from the tax
                                        // and rate cells, as in the TempRate writes.
                                        cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                        cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // The item master update is limited to the row for
                                        // POS_Code defpos and the firm. It refreshes expiry, cost
                                        // from cell 14, MRP from cell 23, and Rate from cell 26.
                                        xq = "update APOS_Item_Master set Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "',MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "',Rate=@Rate where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm=@Firm";
                                        cmd = new SqlCommand(xq, con);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        cmd.Parameters.AddWithValue("@Rate", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    else
                                    {
                                        // Rule-based branch. The stock row's cost, expiry, Expire
                                        // flag and FQOH are read first because every choice below
                                        // compares the incoming row against them.
                                        ht = "select Purchase_Cost,Expire,Expiry_Date,QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        da = new SqlDataAdapter(ht, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_PurchaseMaster");
                                        con.Close();
                                        DataRow rp;
                                        rp = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                        opcost = rp["Purchase_Cost"].ToString();
                                        // edate is the stored expiry as text; it is parsed back
                                        // with Convert.ToDateTime below. A NULL expiry gives an
                                        // empty string, which makes that parse throw whenever the
                                        // expiry rules are checked.
                                        edate = rp["Expiry_Date"].ToString();
                                        qohpe = Convert.ToDouble(rp["FQOH"].ToString());
                                        expire = rp["Expire"].ToString();
                                        // iexp is a copy of this row's expiry text used in the
                                        // date comparisons. iexpdate is still the value written.
                                        string iexp = iexpdate;
                                        string xq;
                                        // fqty1 is read again from cell 9, this time checking
                                        // Value instead of FormattedValue. For a filled cell the
                                        // result is the same number as before.
                                        if (dgvITEMENTRY[9, j].Value != null && dgvITEMENTRY[9, j].Value.ToString() != string.Empty)
                                        {
                                            fqty1 = Convert.ToDouble(dgvITEMENTRY[9, j].FormattedValue.ToString());
                                        }
                                        else
                                        {
                                            fqty1 = 0;
                                        }
                                        //expiry calculation
                                        if (expire == "Y")
                                        {
                                            // This block runs only when the stock row's Expire
                                            // flag is "Y". If today's date (date) is after the
                                            // stored expiry, the stock on hand is treated as
                                            // expired and replaced, not added to.
                                            if (DateTime.Parse(date) > Convert.ToDateTime(edate))
                                            {
                                                // Replacement figures: grid quantity 12 and free 1
                                                // give QOH 12, Free_Qty 1 and FQOH 13, whatever the
                                                // row held before.
                                                FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                // Cost, cost LP, quantities and expiry are replaced.
                                                // Supplier_Code is not written in this case in this
                                                // branch; the second branch writes it too.
                                                ht = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString() + "',Free_Qty='" + fqty1 + "',FQOH='" + FQOH + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103) where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(ht, con);
                                                cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                // Only the item master's Purchase_Cost, from cell
                                                // 14, is refreshed here for POS_Code defpos. Its
                                                // expiry date is left alone.
                                                xq = "update APOS_Item_Master set Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm=@Firm ";
                                                cmd = new SqlCommand(xq, con);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else if (qohpe > 0 && (Convert.ToDateTime(iexp) != Convert.ToDateTime(edate) || opcost != dgvITEMENTRY.Rows[j].Cells[14].Value.ToString()))
                                            {
                                                // Stock is not expired and some is on hand (qohpe
                                                // above 0), but the new batch has a different expiry
                                                // or cost. The new quantity is then held in
                                                // APOS_Temp_ItemMaster with status Pending instead
                                                // of being mixed into PurchaseMaster. PurchaseMaster
                                                // keeps its quantities, cost and expiry.
                                                con.Open();
                                                string opoi = "select Item_Code from APOS_Temp_ItemMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(opoi, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                reader = cmd.ExecuteReader();
                                                bool hasTemp = reader != null && reader.HasRows;
                                                con.Close();
                                                if (hasTemp)
                                                {
                                                    // Reads the pending rows for this item, location and
                                                    // firm. Only the first row returned is compared
                                                    // below.
                                                    string trti = "select Opening_Balance,Free_Qty,Expiry_Date,Purchase_Cost from APOS_Temp_ItemMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                    da = new SqlDataAdapter(trti, con);
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Temp_ItemMaster");
                                                    con.Close();
                                                    if (ds.Tables[0].Rows.Count > 0)
                                                    {
                                                        DataRow row = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];

                                                        // A pending row is topped up only when its cost and
                                                        // expiry date both match the new batch. Cost is
                                                        // compared as text, so "12.5" and "12.50" count as
                                                        // different. Otherwise a further pending row is
                                                        // inserted.
                                                        if (row["Purchase_Cost"].ToString() == dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() && Convert.ToDateTime(row["Expiry_Date"].ToString()) == Convert.ToDateTime(iexpdate))
                                                        {
                                                            // Merging: pending Opening_Balance 8 and Free_Qty 1,
                                                            // plus grid quantity 12 and free 1, give
                                                            // Opening_Balance 20, Free_Qty 2 and FQOH 22.
                                                            freeqty = (Convert.ToDouble(row["Free_Qty"].ToString()) + fqty1).ToString();
                                                            qoh1 = (Convert.ToDouble(row["Opening_Balance"].ToString()) + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value.ToString())).ToString();
                                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                            // The update is keyed on item, location and firm
                                                            // only, not on cost or expiry.
                                                            tip = "update APOS_Temp_ItemMaster set Opening_Balance='" + qoh1 + "',Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                            cmd = new SqlCommand(tip, con);
                                                            con.Open();
                                                            cmd.ExecuteNonQuery();
                                                            con.Close();
                                                        }
                                                        else
                                                        {
                                                            // A batch with a different cost or expiry gets its
                                                            // own row. Opening_Balance is the grid quantity,
                                                            // FQOH is quantity plus free quantity, Item_Status
                                                            // is "Pending" and Rate is "0".
                                                            FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                            tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Rate,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Rate,@Location,@Firm)";
                                                            cmd = new SqlCommand(tip, con);
                                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                            cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                            cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                            cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                            cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                            cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                            // "Pending" marks rows held back from PurchaseMaster
                                                            // in every pending insert in this handler.
                                                            cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                            cmd.Parameters.AddWithValue("@Rate", "0");
                                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                                            con.Open();
                                                            cmd.ExecuteNonQuery();
                                                            con.Close();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // No pending row exists yet for this item, so the
                                                    // new batch becomes the first pending row with the
                                                    // same figures.
                                                    FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                    tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Rate,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Rate,@Location,@Firm)";
                                                    cmd = new SqlCommand(tip, con);
                                                    cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                    cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                    cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                    cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                    cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                    cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                    cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                    cmd.Parameters.AddWithValue("@Rate", "0");
                                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();
                                                }
                                            }
                                            else if (qohpe <= 0 && opcost != dgvITEMENTRY.Rows[j].Cells[14].Value.ToString() || Convert.ToDateTime(iexp) != Convert.ToDateTime(edate))
                                            {
                                                // && binds tighter than ||, so this reads (qohpe <=
                                                // 0 and cost differs) or expiry differs. Reaching it
                                                // means the branch above failed, so it runs when
                                                // nothing is on hand and the cost or expiry changed.
                                                // The batch is then added to stock with the new
                                                // expiry.
                                                ms = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(ms, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Item_Master");
                                                con.Close();
                                                DataRow rps;
                                                rps = ds.Tables["APOS_Item_Master"].Rows[0];
                                                // Same empty-means-zero handling as in the
                                                // accumulation branch.
                                                if (string.IsNullOrEmpty(rps["Free_Qty"].ToString()))
                                                { fqty = 0; }
                                                else
                                                { fqty = Convert.ToDouble(rps["Free_Qty"].ToString()); }
                                                if (string.IsNullOrEmpty(rps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    freeqty = (fqty + fqty1).ToString();
                                                    // Example: QOH 0 and Free_Qty 0, with grid quantity
                                                    // 12 and free 1, give qoh1 12, freeqty 1 and FQOH
                                                    // 13.
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(rps["QOH"].ToString());
                                                    freeqty = (fqty + fqty1).ToString();
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();

                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                // Updates quantities, expiry and supplier but leaves
                                                // Purchase_Cost and Purchase_CostLP in
                                                // PurchaseMaster as they were. Only the item master
                                                // gets the new cost below.
                                                ms = "update APOS_PurchaseMaster set QOH='" + qoh1 + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',Supplier_Code=@Supplier_Code where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                cmd = new SqlCommand(ms, con);
                                                cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();


                                                // The item master gets the new expiry and the cost
                                                // from cell 14 for POS_Code defpos.
                                                ms = "update APOS_Item_Master set Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                cmd = new SqlCommand(ms, con);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else
                                            {
                                                // Remaining Expire "Y" case: the stock is still
                                                // valid and the new batch has the same expiry and
                                                // cost, so the batch is simply added on.
                                                ms = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(ms, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Item_Master");
                                                con.Close();
                                                DataRow rps;
                                                rps = ds.Tables["APOS_Item_Master"].Rows[0];
                                                if (string.IsNullOrEmpty(rps["Free_Qty"].ToString()))
                                                { fqty = 0; }
                                                else
                                                { fqty = Convert.ToDouble(rps["Free_Qty"].ToString()); }
                                                if (string.IsNullOrEmpty(rps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    freeqty = (fqty + fqty1).ToString();
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(rps["QOH"].ToString());
                                                    freeqty = (fqty + fqty1).ToString();
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();

                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                // The statements are the same as in the branch
                                                // above. Whichever of the two runs, the stock row
                                                // and item master row end up with the same values.
                                                ms = "update APOS_PurchaseMaster set QOH='" + qoh1 + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',Supplier_Code=@Supplier_Code where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                cmd = new SqlCommand(ms, con);
                                                cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();


                                                ms = "update APOS_Item_Master set Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm='" + firm.Replace("'", "''") + "' ";
                                                cmd = new SqlCommand(ms, con);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        else if (opcost != dgvITEMENTRY.Rows[j].Cells[14].Value.ToString() && qohpe <= 0)
                                        {
                                            // Item whose Expire flag is not "Y", with a changed
                                            // cost and nothing on hand: stock is reset to this
                                            // batch, as in the expired case. Cost, cost LP and
                                            // supplier are replaced.
                                            FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value.ToString()) + Convert.ToDouble(fqty1)).ToString();
                                            ht = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString() + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + fqty1 + "',FQOH='" + FQOH + "',Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(ht, con);
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                            cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            // Here the item master cost comes from cell 5 (the
                                            // rate), not from cell 14 as in the other branches.
                                            xq = "update APOS_Item_Master set Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString() + "' , Expiry_Date=Convert(DateTime,'" + iexpdate + "',103) where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm='" + firm.Replace("'", "''") + "'";
                                            cmd = new SqlCommand(xq, con);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else if (opcost != dgvITEMENTRY.Rows[j].Cells[14].Value.ToString() && qohpe > 0)
                                        {
                                            // Item whose Expire flag is not "Y", with stock on
                                            // hand and a new cost: the batch goes to
                                            // APOS_Temp_ItemMaster as Pending, and PurchaseMaster
                                            // is not touched.
                                            con.Open();
                                            string opoi = "select Item_Code from APOS_Temp_ItemMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(opoi, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            reader = cmd.ExecuteReader();
                                            bool hasTemp = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasTemp)
                                            {
                                                string trti = "select Opening_Balance,Free_Qty,Expiry_Date,Purchase_Cost from APOS_Temp_ItemMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(trti, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                                con.Close();
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    DataRow row = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                                    // For these items only the cost decides whether the
                                                    // pending row is topped up; expiry is not compared.
                                                    if (row["Purchase_Cost"].ToString() == dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString())
                                                    {
                                                        freeqty = (Convert.ToDouble(row["Free_Qty"].ToString()) + fqty1).ToString();
                                                        // Example: Opening_Balance 8 plus grid quantity 12
                                                        // gives 20, and with Free_Qty 1 plus free 1 the FQOH
                                                        // becomes 22.
                                                        qoh1 = (Convert.ToDouble(row["Opening_Balance"].ToString()) + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString())).ToString();
                                                        FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                        tip = "update APOS_Temp_ItemMaster set Opening_Balance='" + qoh1 + "',Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                        cmd = new SqlCommand(tip, con);
                                                        con.Open();
                                                        cmd.ExecuteNonQuery();
                                                        con.Close();
                                                    }
                                                    else
                                                    {
                                                        FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue) + Convert.ToDouble(fqty1)).ToString();
                                                        tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Rate,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Rate,@Location,@Firm)";
                                                        cmd = new SqlCommand(tip, con);
                                                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                        cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                        cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                        cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                        cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                        cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                        cmd.Parameters.AddWithValue("@Rate", "0");
                                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                                        con.Open();
                                                        cmd.ExecuteNonQuery();
                                                        con.Close();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue) + Convert.ToDouble(fqty1)).ToString();
                                                // This insert has no Rate column, while the other
                                                // pending inserts write "0" there.
                                                tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Location,@Firm)";
                                                cmd = new SqlCommand(tip, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        else
                                        {
                                            // Last case for items whose Expire flag is not "Y",
                                            // reached when the cost is unchanged: the batch is
                                            // added to stock and the cost columns are rewritten
                                            // from this row.
                                            ms = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                            da = new SqlDataAdapter(ms, con);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Item_Master");
                                            con.Close();
                                            DataRow rps = ds.Tables["APOS_Item_Master"].Rows[0];
                                            qoh = Convert.ToDouble(rps["QOH"].ToString());
                                            fqty = Convert.ToDouble(rps["Free_Qty"].ToString());
                                            freeqty = (fqty + fqty1).ToString();
                                            qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                            // Example: QOH 40 and Free_Qty 3, with grid quantity
                                            // 12 and free 1, give QOH 52, Free_Qty 4 and FQOH 56.
                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                            ms = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + qoh1 + "',Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(ms, con);
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                            cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            ms = "update APOS_Item_Master set Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' ,Expiry_Date=Convert(DateTime,'" + iexpdate + "',103) where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm='" + firm.Replace("'", "''") + "' ";
                                            cmd = new SqlCommand(ms, con);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                }
                                else
                                {
                                    //HQ add item
                                    ms = "select Expire,Item_Group,Item_Category,BarCode,BarCode_Print from APOS_Item_Master where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm";
                                    // No stock row exists at this location yet. The item master
                                    // supplies the Expire flag, group, category and barcode fields
                                    // for a new PurchaseMaster row.
                                    da = new SqlDataAdapter(ms, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Item_Master");
                                    con.Close();
                                    // cl has already found the item master row, so this read
                                    // normally returns it. When it returns nothing, no stock row
                                    // is created.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow raj;
                                        raj = ds.Tables["APOS_Item_Master"].Rows[0];
                                        // The starting FQOH is just this batch: grid quantity 12
                                        // plus free 1 gives 13.
                                        FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString()) + fqty1).ToString();
                                        ms = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,BarCode,BarCode_Print,UOM,Tax,Purchase_Cost,Purchase_CostLP,QOH,Free_Qty,FQOH,Expire,Expiry_Date,Location,Firm)values(@Item_Code,@Item_Description,@Category,@Item_Group,@BarCode,@BarCode_Print,@UOM,@Tax,@Purchase_Cost,@Purchase_CostLP,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@Location,@Firm)";
                                        cmd = new SqlCommand(ms, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                        // Category, group and barcode values come from the item
                                        // master row. Description, UOM, tax, cost and quantities
                                        // come from the grid row.
                                        cmd.Parameters.AddWithValue("@Category", ds.Tables[0].Rows[0]["Item_Category"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Group", ds.Tables[0].Rows[0]["Item_Group"].ToString());
                                        cmd.Parameters.AddWithValue("@BarCode", ds.Tables[0].Rows[0]["BarCode"].ToString());
                                        cmd.Parameters.AddWithValue("@BarCode_Print", ds.Tables[0].Rows[0]["BarCode_Print"].ToString());
                                        cmd.Parameters.AddWithValue("@UOM", dgvITEMENTRY.Rows[j].Cells[4].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                        cmd.Parameters.AddWithValue("@QOH", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                        // The Expire flag is copied from the item master. Later
                                        // saves of this item at this location that reach the
                                        // rule-based branch apply the expiry rules when the flag
                                        // is "Y".
                                        cmd.Parameters.AddWithValue("@Expire", raj["Expire"].ToString());
                                        // Expiry is passed as raw text here, so SQL Server
                                        // converts it by its own default rules. The second branch
                                        // converts it with Convert.ToDateTime first.
                                        cmd.Parameters.AddWithValue("@Expiry_Date", iexpdate);
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                }
                            }
                            #endregion
                        }
                        #region "PE Entry Master"
                        // After all rows, the entry header in APOS_PETotal is written once. It is
                        // updated when a header for this reference, location, session and firm
                        // exists, and inserted otherwise.
                        con.Open();
                        string hj = "select Reference_No from APOS_PETotal where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(hj, con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // reader is cleared before reuse. Only HasRows is read, and closing con
                        // ends the reader.
                        reader = null;
                        reader = cmd.ExecuteReader();
                        bool hasTotal = reader != null && reader.HasRows;
                        con.Close();
                        if (hasTotal)
                        {
                            string un;
                            // The update keeps PETType and Status as first inserted. VAT, Amount,
                            // Round_Value, the two discount fields, the scheme and CD amounts and
                            // the other charge come from text boxes placed in quotes inside the
                            // SQL text. The rest go through parameters.
                            un = "update APOS_PETotal set VT1=@VT1,VT4=@VT4,ST1=@ST1,VT12=@VT12,ST2=@ST2,VT5=@VT5,VT14=@VT14,ST14=@ST14,CGST3=@CGST3,SGST3=@SGST3,GST3=@GST3,GST5=@GST5,GST12=@GST12,GST18=@GST18,GST28=@GST28,IGST5=@IGST5,IGST12=@IGST12,IGST18=@IGST18,IGST28=@IGST28,TaxableAmt=@TaxableAmt,DCNNO=@DCNNO,DCNAMOUNT=@DCNAMOUNT,CESS=@CESS,SETTMODE=@SETTMODE,VAT='" + txtTTax.Text.Trim() + "', Amount='" + txtTVALUE.Text.Trim() + "',Round_Value='" + txtRNDVALUE.Text.Trim() + "',DiscPer='" + txtDISCPER.Text.Trim() + "',DiscAmt='" + txtDISCAMT.Text.Trim() + "',SchemeAmt='" + txtSAMOUNT.Text.Trim() + "',CDDispAmt='" + txtCDAMOUNT.Text.Trim() + "',Other_Charge='" + txtOCHARGE.Text.Trim() + "',Transporter=@Transporter,VehicleNo=@VehicleNo,LRNO=@LRNO,POSupply=@POSupply,OrderNo=@OrderNo,OrderDate=@OrderDate,DatePE=@DatePE,PurDate=@PurDate,Remark=@Remark,TaxPayable=@TaxPayable,Eligible=@Eligible,CHKOD=@CHKOD,TaxType=@TaxType where   Location=@Location and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(un, con);
                            // Column names and text boxes follow different patterns. VT1 and VT4
                            // take CGST and SGST at 5, ST1 and VT12 at 12, ST2 and VT5 at 18, VT14
                            // and ST14 at 28. The insert below uses the same mapping, and both
                            // must stay in step.
                            cmd.Parameters.AddWithValue("@VT1", txtCGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT4", txtSGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST1", txtCGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT12", txtSGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST2", txtCGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT5", txtSGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT14", txtCGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST14", txtSGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@CGST3", txtCGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@SGST3", txtSGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST3", txtGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST5", txtGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST12", txtGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST18", txtGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST28", txtGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST5", txtIGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST12", txtIGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST18", txtIGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST28", txtIGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                            // TaxableAmt comes from txtBTotal; Amount in the SQL text comes from
                            // txtTVALUE, the same total used for the credit record and day book.
                            cmd.Parameters.AddWithValue("@TaxableAmt", txtBTotal.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transporter", txtTransporter.Text.Trim());
                            cmd.Parameters.AddWithValue("@VehicleNo", txtVECHICLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@LRNO", txtLRNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@POSupply", txtPOSupply.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderNo", txtORDER.Text.Trim());
                            // Order date, PE date and invoice date are converted on the client
                            // under the current culture. Unparseable text throws FormatException
                            // before the statement runs.
                            cmd.Parameters.AddWithValue("@OrderDate", Convert.ToDateTime(dateORDER.Text));
                            cmd.Parameters.AddWithValue("@DatePE", Convert.ToDateTime(datepe));
                            cmd.Parameters.AddWithValue("@PurDate", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TaxPayable", chktprc);
                            cmd.Parameters.AddWithValue("@DCNNO", txtDCNNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@DCNAMOUNT", txtDCNAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@CESS", txtCESS.Text.Trim());
                            // SETTMODE stores the combo text, that is the settlement code, not the
                            // Settlement_Mode text looked up at the start.
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSettMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Eligible", cmbELIGIBLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CHKOD", oddisc);
                            cmd.Parameters.AddWithValue("@TaxType", cmbExtra.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string lr;
                            // A new header also gets PETType "PE" and Status "Completed", matching
                            // the stamps on the purchase lines.
                            lr = "insert into APOS_PETotal(Location,Reference_No,VT1,VT4,ST1,VT12,ST2,VT5,VT14,ST14,CGST3,SGST3,GST3,GST5,GST12,GST18,GST28,IGST5,IGST12,IGST18,IGST28,VAT,TaxableAmt,Amount,Round_Value,DiscPer,DiscAmt,SchemeAmt,CDDispAmt,Other_Charge,Transporter,VehicleNo,LRNO,POSupply,OrderNo,OrderDate,DatePE,PurDate,Remark,TaxPayable,DCNNO,DCNAMOUNT,CESS,SETTMODE,Eligible,CHKOD,TaxType,PETType,Status,Session,Firm)values(@Location,@Reference_No,@VT1,@VT4,@ST1,@VT12,@ST2,@VT5,@VT14,@ST14,@CGST3,@SGST3,@GST3,@GST5,@GST12,@GST18,@GST28,@IGST5,@IGST12,@IGST18,@IGST28,@VAT,@TaxableAmt,@Amount,@Round_Value,@DiscPer,@DiscAmt,@SchemeAmt,@CDDispAmt,@Other_Charge,@Transporter,@VehicleNo,@LRNO,@POSupply,@OrderNo,@OrderDate,@DatePE,@PurDate,@Remark,@TaxPayable,@DCNNO,@DCNAMOUNT,@CESS,@SETTMODE,@Eligible,@CHKOD,@TaxType,@PETType,@Status,@Session,@Firm)";
                            cmd = new SqlCommand(lr, con);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT1", txtCGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT4", txtSGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST1", txtCGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT12", txtSGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST2", txtCGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT5", txtSGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT14", txtCGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST14", txtSGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@CGST3", txtCGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@SGST3", txtSGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST3", txtGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST5", txtGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST12", txtGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST18", txtGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST28", txtGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST5", txtIGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST12", txtIGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST18", txtIGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST28", txtIGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@TaxableAmt", txtBTotal.Text.Trim());
                            cmd.Parameters.AddWithValue("@Amount", txtTVALUE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Round_Value", txtRNDVALUE.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscPer", txtDISCPER.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscAmt", txtDISCAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@SchemeAmt", txtSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@CDDispAmt", txtCDAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Other_Charge", txtOCHARGE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transporter", txtTransporter.Text.Trim());
                            cmd.Parameters.AddWithValue("@VehicleNo", txtVECHICLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@LRNO", txtLRNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@POSupply", txtPOSupply.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderNo", txtORDER.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderDate", Convert.ToDateTime(dateORDER.Text));
                            cmd.Parameters.AddWithValue("@DatePE", Convert.ToDateTime(datepe));
                            cmd.Parameters.AddWithValue("@PurDate", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TaxPayable", chktprc);
                            cmd.Parameters.AddWithValue("@DCNNO", txtDCNNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@DCNAMOUNT", txtDCNAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@CESS", txtCESS.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSettMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Eligible", cmbELIGIBLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CHKOD", oddisc);
                            cmd.Parameters.AddWithValue("@TaxType", cmbExtra.Text.Trim());
                            cmd.Parameters.AddWithValue("@PETType", "PE");
                            cmd.Parameters.AddWithValue("@Status", "Completed");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        #endregion
                        #region "Customer Credit without or cash blank"
                        // A supplier credit record is kept when no settlement code is chosen, or
                        // when the looked-up mode is "G - CUSTOMER CREDIT" (compared
                        // case-insensitively). Other modes create or change no such record.
                        if (string.IsNullOrEmpty(cmbSettMode.Text.Trim()) || getsettmode.Equals("G - CUSTOMER CREDIT", StringComparison.InvariantCultureIgnoreCase))
                        {
                            con.Open();
                            // The record is found by the reference number as AR_ReceiptNo, plus
                            // POS code, location, session and firm.
                            string script = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(script, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", defpos);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            reader = null;
                            reader = cmd.ExecuteReader();
                            bool hasSettlement = reader != null && reader.HasRows;
                            con.Close();
                            if (hasSettlement)
                            {
                                string script1;
                                // The update's WHERE clause also requires Type 'AS'. It sets every
                                // amount column: only Credit_Amt and CR carry the entry total, and
                                // all other payment columns get "0.00".
                                script1 = "update APOS_AR_CustSettlement set PInvoiceNo=@PInvoiceNo,Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Credit_Amt=@Credit_Amt,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Member_Credit=@Member_Credit,MemParty_Credit=@MemParty_Credit,Staff_Credit=@Staff_Credit,Paid_Coupon=@Paid_Coupon,Loyality_Card=@Loyality_Card,Wallet=@Wallet,Offer=@Offer,VAT=@VAT,Round_Value=@Round_Value,ReconStatus=@ReconStatus,Status=@Status,DR=@DR,CR=@CR where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm and Type='AS'";
                                cmd = new SqlCommand(script1, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", txtPENo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtSupCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtSupName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cash_Amt","0.00");
                                cmd.Parameters.AddWithValue("@CrCard_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Cheque_Amt", "0.00");
                                // The total text is parsed and reformatted with two decimals:
                                // "1234.5" becomes "1234.50". A blank or non-numeric total throws
                                // FormatException here, after the lines and header have already
                                // been saved.
                                cmd.Parameters.AddWithValue("@Credit_Amt",Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@ACR", "0.00");
                                cmd.Parameters.AddWithValue("@Member_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@MemParty_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Staff_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Paid_Coupon","0.00");
                                cmd.Parameters.AddWithValue("@Loyality_Card", "0.00");
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Offer", "0.00");
                                cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Round_Value", txtRNDVALUE.Text.Trim());
                                cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                cmd.Parameters.AddWithValue("@Status", "Pending");
                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Type", "ASPURCHASE");
                                cmd.Parameters.AddWithValue("@DR", "0.00");
                                // CR repeats the two-decimal total while DR stays "0.00", so the
                                // record shows the purchase as an amount owed to the supplier.
                                cmd.Parameters.AddWithValue("@CR", Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // A new credit record gets Settlement_Mode "Credit", Received_Date
                                // from the invoice date, Type "ASPURCHASE", DR "0.00" and CR equal
                                // to the total. ReconStatus is "N" and Status is "Pending".
                                script = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Wallet,Offer,VAT,Round_Value,Type,DR,CR,ReconStatus,Status,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Wallet,@Offer,@VAT,@Round_Value,@Type,@DR,@CR,@ReconStatus,@Status,@POS_Code,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(script, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", txtPENo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtSupCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtSupName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", "Credit");
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateInv.Text));
                                cmd.Parameters.AddWithValue("@Cash_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@CrCard_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Cheque_Amt", "0.00");
                                // Same two-decimal formatting as in the update, so the inserted
                                // and updated amounts look the same.
                                cmd.Parameters.AddWithValue("@Credit_Amt",Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@ACR", "0.00");
                                cmd.Parameters.AddWithValue("@Member_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@MemParty_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Staff_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Paid_Coupon", "0.00");
                                cmd.Parameters.AddWithValue("@Loyality_Card", "0.00");
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Offer", "0.00");
                                cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Round_Value", txtRNDVALUE.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", "ASPURCHASE");
                                cmd.Parameters.AddWithValue("@DR", "0.00");
                                cmd.Parameters.AddWithValue("@CR", Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                cmd.Parameters.AddWithValue("@Status", "Pending");
                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        #endregion

                        #region "Cash blank or cash"
                        // The payment split picks one amount bucket by the looked-up mode text,
                        // compared case-insensitively. The chosen bucket and settamount get the
                        // total text, every other bucket gets "0.00", and settmode gets the combo
                        // text. The day-book step below writes these fields.
                        if (getsettmode.Equals("C - CASH PAYMENT", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            // The total is kept as trimmed text without reformatting, unlike the
                            // credit record, which reformats it to two decimals.
                            cashpayment = txtTVALUE.Text.Trim();
                            ccredit = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("B - BANKER CHEQUE", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Two labels begin with "B - ". The full text is compared, so banker
                            // cheque fills cheque and bank transfer fills tranamt.
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = "0.00";
                            // For a cheque, the total goes to cheque while cash stays at "0.00".
                            cheque = txtTVALUE.Text.Trim();
                            tranamt = "0.00";
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("R - CREDIT CARD", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            // A credit card mode puts the total into ccredit, which the day book
                            // writes to its CBCard column.
                            ccredit = txtTVALUE.Text.Trim();
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The account receivable mode puts the total into acr, written to the
                            // day book's ACR column.
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = txtTVALUE.Text.Trim();
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("B - BANK TRANSFER", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The bank transfer mode fills tranamt, written as Transfer_Amt.
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = txtTVALUE.Text.Trim();
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // From here the assignments come in a different order, but the rule is
                            // the same: the named bucket gets the total and every other bucket
                            // zero.
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            paytm = "0.00";
                            // The coupon mode fills pbcoupon, written as Paid_Coupon.
                            pbcoupon = txtTVALUE.Text.Trim();
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("P - PAYTM", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The first "P - " label fills paytm, written to the day book's PAYTM
                            // column.
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = txtTVALUE.Text.Trim();
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("G - GPAY", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The "G - " wallet label fills gpay. It is a different label from "G
                            // - CUSTOMER CREDIT", which lands in the default below.
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = txtTVALUE.Text.Trim();
                            phonepe = "0.00";
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("P - PhonePe", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The second "P - " label fills phonepe. Because the comparison
                            // ignores case, the mixed-case label still matches upper-case master
                            // text.
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = txtTVALUE.Text.Trim();
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("U - UPI", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The second "U - " label fills upi, written to the UPI column.
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = txtTVALUE.Text.Trim();
                        }
                        else
                        {
                            // Default for every other mode, including an empty getsettmode: the
                            // total goes to custcredit, written as the day book's Credit column.
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = txtTVALUE.Text.Trim();
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            // settmode is fixed to "Credit" here instead of being copied from the
                            // combo, so a blank combo still records a named mode.
                            settmode = "Credit";

                        }
                        #endregion
                        #region "Insert Daybook Management"
                        //Daybook Management
                        con.Open();
                        // The day-book row is matched by Narration, which holds the entry's
                        // reference number, plus POS code, location, session and firm. An existing
                        // row is rewritten; otherwise a new payment row is inserted.
                        string zk = "select Narration from APOS_DayBook_Management where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(zk, con);
                        cmd.Parameters.AddWithValue("@Narration", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", defpos);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        reader = null;
                        reader = cmd.ExecuteReader();
                        bool hasDayBook = reader != null && reader.HasRows;
                        con.Close();
                        if (hasDayBook)
                        {
                            string zu;
                            // The update rewrites the settlement mode, every bucket, Pay_Amount,
                            // Status and Date. It keeps the row's Reference_No, DayBook_Type and
                            // DayBook_Head.
                            zu = "update APOS_DayBook_Management set Settlement_Mode=@Settlement_Mode,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Paid_Coupon=@Paid_Coupon,PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,Amount=@Amount,Pay_Amount=@Pay_Amount,Status=@Status,Date=@Date where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(zu, con);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            // Wallet and Amount are always "0.00". The total is carried in
                            // Pay_Amount and in the chosen bucket.
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@PAYTM", paytm);
                            cmd.Parameters.AddWithValue("@GPAY", gpay);
                            cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                            cmd.Parameters.AddWithValue("@UPI", upi);
                            cmd.Parameters.AddWithValue("@Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Pay_Amount", settamount);
                            // billstatus is "Paid" in every branch of the split above, including
                            // the credit default.
                            cmd.Parameters.AddWithValue("@Status", billstatus);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Narration", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", defpos);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // GETPAYMENTCURRSERIES runs only when a new day-book row is needed.
                            // paymentrefno, read right after it, becomes that row's Reference_No.
                            GETPAYMENTCURRSERIES();
                            string zt;
                            zt = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Wallet,Paid_Coupon,PAYTM,GPAY,PHONEPE,UPI,Amount,Pay_Amount,Tender_Amt,Balance_Amt,Status,Narration,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Wallet,@Paid_Coupon,@PAYTM,@GPAY,@PHONEPE,@UPI,@Amount,@Pay_Amount,@Tender_Amt,@Balance_Amt,@Status,@Narration,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(zt, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@POS_Code", defpos);
                            // New rows get type "Payment" under head "Purchase", with Tender_Amt
                            // and Balance_Amt both "0.00".
                            cmd.Parameters.AddWithValue("@DayBook_Type", "Payment");
                            cmd.Parameters.AddWithValue("@Reference_No", paymentrefno);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@DayBook_Head", "Purchase");
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@PAYTM", paytm);
                            cmd.Parameters.AddWithValue("@GPAY", gpay);
                            cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                            cmd.Parameters.AddWithValue("@UPI", upi);
                            cmd.Parameters.AddWithValue("@Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Pay_Amount", settamount);
                            cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Status", billstatus);
                            cmd.Parameters.AddWithValue("@Narration", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        #endregion
                        // UPO runs once, after every table has been written and before the log and
                        // series calls.
                        UPO();
                        // After a new entry: log a SAVE, then call the series methods for the next
                        // entry.
                        if (rbtnNEW.Checked == true)
                        {
                            CAPTUREOPERATIONALLOG("SAVE");
                            GETPEPRSERIES();
                            // supprefno was "True" when this branch began, so these two checks
                            // pass only if one of the calls since then changed it. Otherwise
                            // GETPESERIES is not called and txtPENo is cleared, ready for the next
                            // supplier reference to be typed.
                            if (supprefno == "False")
                            {
                                GETPECURRSERIES();
                            }
                            if(supprefno == "False")
                            { 
                                GETPESERIES();
                            }
                            else
                            {
                                txtPENo.Text = "";
                            }
                        }
                        // After a modify: log a MODIFY and clear both number boxes.
                        if (rbtnMODIFY.Checked == true)
                        {
                            CAPTUREOPERATIONALLOG("MODIFY");
                            txtPENo.Text = "";
                            txtRefNo.Text = "";
                        }
                        // Reached only when no step threw; GETRESET then runs.
                        MessageBox.Show("Record Saved Successfully");
                        GETRESET();
                    }
                }

                else
                {
                    // Second branch, used when supprefno is not "True". The checks are the same
                    // except the supplier reference box, which is not required here.
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select Location", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Enter Reference No", txtRefNo);
                        txtRefNo.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtSupCode.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Supplier code should not Empty", txtSupCode);
                        txtSupCode.Focus();
                    }
                    else if (dgvITEMENTRY.Rows.Count == 0)
                    {
                        MessageBox.Show("Must be one item in data grid");
                    }
                    else
                    {
                        // A new entry here calls both GETPEPRCURRSERIES and GETPECURRSERIES before
                        // anything is written.
                        if (rbtnNEW.Checked == true)
                        {
                            GETPEPRCURRSERIES();
                            GETPECURRSERIES();
                        }
                        // Modify reversal works as in the first branch. Old lines of this
                        // reference are read, their quantities subtracted from PurchaseMaster and
                        // TempRate, and then the old lines deleted, all before the grid is
                        // written.
                        if (rbtnMODIFY.Checked == true)
                        {
                            string nkp;
                            //PREVIOUS FIN QOH DELETE
                            nkp = "select Item_Code,Quantity,Free_Qty,MRP from APOS_PurchaseEntry where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                            // Same key as the delete below: reference number, location, session
                            // and firm.
                            da = new SqlDataAdapter(nkp, con);
                            da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // With no old lines, only the delete runs, and it removes nothing.
                            if (dt.Rows.Count > 0)
                            {
                                // Each old line reduces stock separately, so an item on two old
                                // lines is reduced twice.
                                foreach (DataRow row in dt.AsEnumerable())
                                {
                                    //PREVIOUS FIN QOH DELETE QUERY
                                    ms = "select Expiry_Date,QOH,Expire,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                    da = new SqlDataAdapter(ms, con);
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    // Items with no stock row at this location are skipped,
                                    // leaving their old quantities in place elsewhere too.
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        fqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString());
                                        expire = ds.Tables[0].Rows[0]["Expire"].ToString();
                                        qohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                        fqtysref = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString());
                                        // Example: QOH 50 minus old Quantity 10 gives 40, Free_Qty
                                        // 5 minus old free 2 gives 3, and FQOH 55 minus Quantity
                                        // 10 gives 45. The free quantity is not taken off FQOH.
                                        sqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString()) - Convert.ToDouble(row["Quantity"].ToString());
                                        sfqtysref = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString()) - Convert.ToDouble(row["Free_Qty"].ToString());
                                        sfqohsref = Convert.ToDouble(ds.Tables[0].Rows[0]["FQOH"].ToString()) - Convert.ToDouble(row["Quantity"].ToString());
                                        // The savemrp switch picks the TempRate key, item only or
                                        // item plus MRP, just as the per-row writes do.
                                        if (savemrp == "True")
                                        {
                                            //PREVIOUS ITEM TEMP RATE QOH DELETE
                                            con.Open();
                                            string tp = "select MRP from APOS_TempRate where Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(tp, con);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                            // Only HasRows is read; closing con ends the reader
                                            // before the next query.
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasRate)
                                            {
                                                string mq;
                                                mq = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(mq, con);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    itpqoh = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                                    itpfqty = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString());
                                                    // Example: TempRate QOH 20 minus 10 leaves 10, and
                                                    // Free_Qty 3 minus 2 leaves 1.
                                                    sitpqoh = itpqoh - Convert.ToDouble(row["Quantity"].ToString());
                                                    sitpfty = itpfqty - Convert.ToDouble(row["Free_Qty"].ToString());
                                                    string mr;
                                                    mr = "update APOS_TempRate set QOH='" + sitpqoh.ToString() + "',Free_Qty='" + sitpfty.ToString() + "' where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                    cmd = new SqlCommand(mr, con);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //PREVIOUS ITEM TEMP RATE QOH DELETE
                                            con.Open();
                                            // MRP-keyed lookup using the MRP stored on the old
                                            // line.
                                            string tp = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(tp, con);
                                            cmd.Parameters.AddWithValue("@MRP", row["MRP"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", row["Item_Code"].ToString());
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasRate)
                                            {
                                                string mq;
                                                mq = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + row["Item_Code"].ToString() + "' and MRP='" + row["MRP"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(mq, con);
                                                ds = new DataSet();
                                                da.Fill(ds);
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    itpqoh = Convert.ToDouble(ds.Tables[0].Rows[0]["QOH"].ToString());
                                                    itpfqty = Convert.ToDouble(ds.Tables[0].Rows[0]["Free_Qty"].ToString());
                                                    sitpqoh = itpqoh - Convert.ToDouble(row["Quantity"].ToString());
                                                    sitpfty = itpfqty - Convert.ToDouble(row["Free_Qty"].ToString());
                                                    string mr;
                                                    // The MRP condition keeps rows for the item's other
                                                    // prices unchanged.
                                                    mr = "update APOS_TempRate set QOH='" + sitpqoh.ToString() + "',Free_Qty='" + sitpfty.ToString() + "' where Item_Code='" + row["Item_Code"].ToString() + "' and MRP='" + row["MRP"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                    cmd = new SqlCommand(mr, con);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();
                                                }
                                            }
                                        }
                                        // Writes the PurchaseMaster figures captured before the
                                        // TempRate step.
                                        ms = "update APOS_PurchaseMaster set QOH='" + sqohsref.ToString() + "' ,FQOH='" + sfqohsref.ToString() + "',Free_Qty='" + sfqtysref.ToString() + "' where Item_Code='" + row["Item_Code"].ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        cmd = new SqlCommand(ms, con);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                }
                            }
                            string ls2;
                            // Deletes every old line of this reference; the loop below writes the
                            // grid rows in their place.
                            ls2 = "delete from APOS_PurchaseEntry where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(ls2, con);
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                        // Per grid row: work out expiry and free quantity, insert the purchase
                        // line, then merge into stock, as in the first branch.
                        for (int j = 0; j < dgvITEMENTRY.Rows.Count; j++)
                        {
                            // A blank expiry falls back to today as dd/MM/yyyy, the form SQL style
                            // 103 expects.
                            if (dgvITEMENTRY[11, j].Value != null && dgvITEMENTRY[11, j].Value.ToString() != string.Empty)
                            {
                                iexpdate = dgvITEMENTRY.Rows[j].Cells[11].FormattedValue.ToString();
                            }
                            else
                            {
                                iexpdate = DateTime.Now.ToString("dd/MM/yyyy");
                            }
                            // This branch tests cell 9's Value and converts that object directly.
                            // A numeric value is accepted as it is, and non-numeric text throws
                            // FormatException.
                            if (dgvITEMENTRY[9, j].Value != null && dgvITEMENTRY[9, j].Value.ToString() != string.Empty)
                            {
                                fqty1 = Convert.ToDouble(dgvITEMENTRY[9, j].Value);
                            }
                            else
                            {
                                fqty1 = 0;
                            }
                            #region "PurchaseEntry Master"
                            string ll;
                            // Same purchase-line insert as in the first branch, without the BBD
                            // column.
                            ll = "insert into APOS_PurchaseEntry(S_No,Location,Pur_EntryNo,Reference_No,Date,Expiry_Date,Free_Qty,Batch_No,Item_Code,PartNo,Item_Description,UOM,Rate,Quantity,Amount,Tax,Supplier_Code,Supplier_Name,Employee_Code,Employee_Name,Cal_Vat,Cal_Amt,Pur_Cost,tax_Amt,DiscPer,DiscAmt,NonTax_Amt,Session,Firm,VT,VT_Value,ST,ST_Value,MRP,Pur_Deal,Scheme,Rate_F,Rate_S,Rate_T,CessPer,CessAmt,ODDISCPER,ODDISCAMT,PONO,PEDATE,PEType,PESTATUS)values(@S_No,@Location,@Pur_EntryNo,@Reference_No,@Date,@Expiry_Date,@Free_Qty,@Batch_No,@Item_Code,@PartNo,@Item_Description,@UOM,@Rate,@Quantity,@Amount,@Tax,@Supplier_Code,@Supplier_Name,@Employee_Code,@Employee_Name,@Cal_Vat,@Cal_Amt,@Pur_Cost,@tax_Amt,@DiscPer,@DiscAmt,@NonTax_Amt,@Session,@Firm,@VT,@VT_Value,@ST,@ST_Value,@MRP,@Pur_Deal,@Scheme,@Rate_F,@Rate_S,@Rate_T,@CessPer,@CessAmt,@ODDISCPER,@ODDISCAMT,@PONO,@PEDATE,@PEType,@PESTATUS)";
                            cmd = new SqlCommand(ll, con);
                            // A null serial cell throws NullReferenceException here.
                            cmd.Parameters.AddWithValue("@S_No", dgvITEMENTRY.Rows[j].Cells[0].Value.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Pur_EntryNo", txtPENo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                            // Cells 1 to 7 and 12 to 18 are read through Value here, so a null in
                            // any of them throws NullReferenceException. The first branch reads
                            // FormattedValue for most of these.
                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@PartNo", dgvITEMENTRY.Rows[j].Cells[2].Value.ToString());
                            cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                            cmd.Parameters.AddWithValue("@UOM", dgvITEMENTRY.Rows[j].Cells[4].Value.ToString());
                            cmd.Parameters.AddWithValue("@Rate", dgvITEMENTRY.Rows[j].Cells[5].Value.ToString());
                            cmd.Parameters.AddWithValue("@Quantity", dgvITEMENTRY.Rows[j].Cells[6].Value.ToString());
                            cmd.Parameters.AddWithValue("@Amount", dgvITEMENTRY.Rows[j].Cells[7].Value.ToString());
                            cmd.Parameters.AddWithValue("@Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                            cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Cal_Vat", dgvITEMENTRY.Rows[j].Cells[12].Value.ToString());
                            cmd.Parameters.AddWithValue("@Cal_Amt", dgvITEMENTRY.Rows[j].Cells[13].Value.ToString());
                            cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[14].Value.ToString());
                            cmd.Parameters.AddWithValue("@Tax_Amt", dgvITEMENTRY.Rows[j].Cells[15].Value.ToString());
                            cmd.Parameters.AddWithValue("@DiscPer", dgvITEMENTRY.Rows[j].Cells[16].Value.ToString());
                            cmd.Parameters.AddWithValue("@DiscAmt", dgvITEMENTRY.Rows[j].Cells[17].Value.ToString());
                            cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEMENTRY.Rows[j].Cells[18].Value.ToString());
                            cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Supplier_Name", txtSupName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Employee_Code", cashier);
                            cmd.Parameters.AddWithValue("@Employee_Name", cashier);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@VT", dgvITEMENTRY.Rows[j].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VT_Value", dgvITEMENTRY.Rows[j].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ST", dgvITEMENTRY.Rows[j].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ST_Value", dgvITEMENTRY.Rows[j].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Pur_Deal", dgvITEMENTRY.Rows[j].Cells[24].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Scheme", dgvITEMENTRY.Rows[j].Cells[25].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate_F", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate_S", dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate_T", dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CessPer", dgvITEMENTRY.Rows[j].Cells[29].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CessAmt", dgvITEMENTRY.Rows[j].Cells[30].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ODDISCPER", dgvITEMENTRY.Rows[j].Cells[31].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ODDISCAMT", dgvITEMENTRY.Rows[j].Cells[32].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PONO", txtPONO.Text.Trim());
                            // PEDATE comes from date in this branch.
                            cmd.Parameters.AddWithValue("@PEDATE", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@PEType", "PE");
                            cmd.Parameters.AddWithValue("@PESTATUS", "Completed");
                            // Each insert is its own statement; rows inserted before a failure
                            // stay written.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            #endregion
                            #region "PurchaseMaster"
                            con.Open();
                            // cl is true when the item code exists in the item master for this
                            // firm. Without it, only the purchase line is written for this row.
                            bool cl = false;
                            string no = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(no, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader copi = null;
                            copi = cmd.ExecuteReader();
                            cl = copi != null && copi.HasRows;
                            con.Close();

                            // With an item master row, the stock row for this location is either
                            // updated or created.
                            if (cl == true)
                            {
                                con.Open();
                                string ne = "select Item_Code,Item_Description,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(ne, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader ct = null;
                                ct = cmd.ExecuteReader();
                                // inLocation decides between updating an existing stock row and
                                // creating one from the item master.
                                bool inLocation = ct != null && ct.HasRows;
                                con.Close();
                                if (inLocation)
                                {
                                    // pedc "False" selects plain accumulation; any other value
                                    // selects the expiry and cost rules below.
                                    if (pedc == "False")
                                    {
                                        //Purchasemaster
                                        ht = "select Purchase_Cost,Expire,Expiry_Date,QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        // Reads cost, expiry, the Expire flag and FQOH of the
                                        // stock row. Rows[0] exists because inLocation found it.
                                        da = new SqlDataAdapter(ht, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_PurchaseMaster");
                                        con.Close();
                                        DataRow rp;
                                        rp = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                        opcost = rp["Purchase_Cost"].ToString();
                                        edate = rp["Expiry_Date"].ToString();
                                        // qohpe is FQOH, quantity plus free quantity.
                                        qohpe = Convert.ToDouble(rp["FQOH"].ToString());
                                        expire = rp["Expire"].ToString();
                                        ht = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        da = new SqlDataAdapter(ht, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Item_Master");
                                        con.Close();
                                        DataRow trw = ds.Tables["APOS_Item_Master"].Rows[0];
                                        // A NULL free quantity reads as an empty string and counts
                                        // as 0.
                                        if (string.IsNullOrEmpty(trw["Free_Qty"].ToString()))
                                        { fqty = 0; }
                                        else
                                        { fqty = Convert.ToDouble(trw["Free_Qty"].ToString()); }
                                        if (string.IsNullOrEmpty(trw["QOH"].ToString()))
                                        {
                                            qoh = 0;
                                            freeqty = (fqty + fqty1).ToString();
                                            // Quantity is converted from cell 6's FormattedValue
                                            // here; the first branch uses Value. Example: QOH 40
                                            // and Free_Qty 3, with grid quantity 12 and free 1,
                                            // give 52, 4 and FQOH 56.
                                            qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                        }
                                        else
                                        {
                                            qoh = Convert.ToDouble(trw["QOH"].ToString());
                                            freeqty = (fqty + fqty1).ToString();
                                            qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                        }

                                        // qoh1, freeqty and FQOH must not be recomputed after the
                                        // TempRate block, which overwrites qoh and fqty with
                                        // TempRate figures.
                                        string tnq, xq;
                                        //temp rate
                                        if (savemrp == "True")
                                        {
                                            // Item-keyed TempRate lookup, used when savemrp is
                                            // "True".
                                            con.Open();
                                            string yo = "select MRP from APOS_TempRate where Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(yo, con);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            // Existence test only; con is closed straight after so
                                            // the connection can be reused.
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasRate)
                                            {
                                                string itemsp = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(itemsp, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_TempRate");
                                                con.Close();
                                                // hasRate guarantees a row to read.
                                                DataRow wps = ds.Tables["APOS_TempRate"].Rows[0];
                                                if (string.IsNullOrEmpty(wps["Free_Qty"].ToString()))
                                                {
                                                    fqty = 0;
                                                }
                                                else
                                                {
                                                    fqty = Convert.ToDouble(wps["Free_Qty"].ToString());
                                                }
                                                if (string.IsNullOrEmpty(wps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    trfqty = fqty + fqty1;
                                                    // Example: TempRate QOH 20 and Free_Qty 2, plus 12
                                                    // and 1, give 32 and 3.
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue);
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(wps["QOH"].ToString());
                                                    trfqty = fqty + fqty1;
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue);
                                                }

                                                // MRP and the three rates are overwritten along with
                                                // the quantities, since the key ignores MRP.
                                                // ModifyDate is converted on the server with style
                                                // 103.
                                                xq = "update APOS_TempRate set Rate_F='" + dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString() + "',Rate_S='" + dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString() + "',Rate_T='" + dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString() + "',QOH='" + trqoh.ToString() + "',Free_Qty='" + trfqty.ToString() + "',Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax,Pur_CostLP=@Pur_CostLP,MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "',ModifyDate=Convert(DateTime,'" + date + "',103) where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(xq, con);
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                // Same CALPURCOSTLP argument order as elsewhere: tax
                                                // cell, then rate cell.
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else
                                            {
                                                // First TempRate row for this item at the location,
                                                // built from this grid row alone.
                                                tnq = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,QOH,Free_Qty,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP,CreateDate,ModifyDate,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@Pur_Tax,@Pur_CostLP,@CreateDate,@ModifyDate,@POS_Code,@Location,@Firm)";
                                                cmd = new SqlCommand(tnq, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_F", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_S", dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_T", dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@QOH", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        else
                                        {
                                            con.Open();
                                            // MRP-keyed lookup: cell 23's FormattedValue selects
                                            // the row, so a new MRP leads to a new row.
                                            string yo = "select MRP from APOS_TempRate where MRP=@MRP and Firm=@Firm and Location=@Location and Item_Code=@Item_Code";
                                            cmd = new SqlCommand(yo, con);
                                            cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            reader = cmd.ExecuteReader();
                                            bool hasRate = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasRate)
                                            {
                                                // The quantity read puts cell 23's Value into the
                                                // SQL text. Value and FormattedValue must give the
                                                // same text, or the row found above is not read here
                                                // and Rows[0] throws.
                                                string itemsp = "select QOH,Free_Qty from APOS_TempRate where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and MRP='" + dgvITEMENTRY.Rows[j].Cells[23].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(itemsp, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_TempRate");
                                                con.Close();
                                                DataRow wps = ds.Tables["APOS_TempRate"].Rows[0];
                                                if (string.IsNullOrEmpty(wps["Free_Qty"].ToString()))
                                                {
                                                    fqty = 0;
                                                }
                                                else
                                                {
                                                    fqty = Convert.ToDouble(wps["Free_Qty"].ToString());
                                                }
                                                // Same empty-means-zero handling for TempRate
                                                // quantities.
                                                if (string.IsNullOrEmpty(wps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    trfqty = fqty + fqty1;
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue);
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(wps["QOH"].ToString());
                                                    trfqty = fqty + fqty1;
                                                    trqoh = qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue);
                                                }
                                                // MRP stays in the WHERE clause, so the stored MRP
                                                // of this row is never changed.
                                                xq = "update APOS_TempRate set Rate_F='" + dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString() + "',Rate_S='" + dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString() + "',Rate_T='" + dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString() + "',QOH='" + trqoh.ToString() + "',Free_Qty='" + trfqty.ToString() + "',Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax,Pur_CostLP=@Pur_CostLP,ModifyDate=Convert(DateTime,'" + date + "',103) where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(xq, con);
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else
                                            {
                                                // Inserts the row for a price not yet seen for this
                                                // item.
                                                tnq = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,QOH,Free_Qty,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP,CreateDate,ModifyDate,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@Pur_Tax,@Pur_CostLP,@CreateDate,@ModifyDate,@POS_Code,@Location,@Firm)";
                                                cmd = new SqlCommand(tnq, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                cmd.Parameters.AddWithValue("@MRP", dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_F", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_S", dgvITEMENTRY.Rows[j].Cells[27].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Rate_T", dgvITEMENTRY.Rows[j].Cells[28].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@QOH", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Pur_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(date));
                                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        // Writes the accumulated totals. Purchase_Cost comes from
                                        // cell 5, while the item master below takes cell 14.
                                        ht = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + qoh1 + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "',Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                        cmd = new SqlCommand(ht, con);
                                        cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                        cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // The item master update is limited to POS_Code defpos and
                                        // refreshes expiry, cost, MRP and Rate.
                                        xq = "update APOS_Item_Master set Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "',MRP='" + dgvITEMENTRY.Rows[j].Cells[23].FormattedValue.ToString() + "',Rate=@Rate where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and POS_Code='" + defpos + "' and Firm=@Firm";
                                        cmd = new SqlCommand(xq, con);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        cmd.Parameters.AddWithValue("@Rate", dgvITEMENTRY.Rows[j].Cells[26].FormattedValue.ToString());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }
                                    else
                                    {
                                        // Rule-based branch: stored cost, expiry, Expire flag and
                                        // FQOH are read for the comparisons below.
                                        ht = "select Purchase_Cost,Expire,Expiry_Date,QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                        da = new SqlDataAdapter(ht, con);
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_PurchaseMaster");
                                        con.Close();
                                        DataRow rp;
                                        rp = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                        opcost = rp["Purchase_Cost"].ToString();
                                        edate = rp["Expiry_Date"].ToString();
                                        qohpe = Convert.ToDouble(rp["FQOH"].ToString());
                                        expire = rp["Expire"].ToString();
                                        // iexp keeps this row's expiry text for comparing;
                                        // iexpdate is what gets written.
                                        string iexp = iexpdate;
                                        string xq;
                                        // Checks cell 9 through FormattedValue but converts Value;
                                        // a blank cell gives 0.
                                        if (dgvITEMENTRY[9, j].FormattedValue != null && dgvITEMENTRY[9, j].FormattedValue.ToString() != string.Empty)
                                        {
                                            fqty1 = Convert.ToDouble(dgvITEMENTRY[9, j].Value.ToString());
                                        }
                                        else
                                        {
                                            fqty1 = 0;
                                        }
                                        //expiry calculation
                                        if (expire == "Y")
                                        {
                                            // Runs only when the Expire flag is "Y". If date is
                                            // after the stored expiry, the expired stock is
                                            // replaced by this batch.
                                            if (DateTime.Parse(date) > Convert.ToDateTime(edate))
                                            {
                                                // Example: grid quantity 12 and free 1 give QOH 12,
                                                // Free_Qty 1 and FQOH 13.
                                                FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                // This branch also writes Supplier_Code when
                                                // replacing expired stock.
                                                ht = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString() + "',Free_Qty='" + fqty1 + "',FQOH='" + FQOH + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(ht, con);
                                                cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                                cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                // The item master update here is keyed by item code
                                                // and firm only, so it reaches the item's rows for
                                                // every POS code. The first branch limits it to
                                                // defpos.
                                                xq = "update APOS_Item_Master set Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm";
                                                cmd = new SqlCommand(xq, con);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else if (qohpe > 0 && (Convert.ToDateTime(iexp) != Convert.ToDateTime(edate) || opcost != dgvITEMENTRY.Rows[j].Cells[14].Value.ToString()))
                                            {
                                                // Unexpired stock on hand with a changed expiry or
                                                // cost: the batch is held in APOS_Temp_ItemMaster as
                                                // Pending.
                                                con.Open();
                                                string opoi = "select Item_Code from APOS_Temp_ItemMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                                cmd = new SqlCommand(opoi, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                reader = cmd.ExecuteReader();
                                                bool hasTemp = reader != null && reader.HasRows;
                                                con.Close();
                                                if (hasTemp)
                                                {
                                                    // Only the first pending row returned is compared.
                                                    string trti = "select Opening_Balance,Free_Qty,Expiry_Date,Purchase_Cost from APOS_Temp_ItemMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                    da = new SqlDataAdapter(trti, con);
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Temp_ItemMaster");
                                                    con.Close();
                                                    if (ds.Tables[0].Rows.Count > 0)
                                                    {
                                                        DataRow row = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];

                                                        // Both the cost text from cell 14's Value and the
                                                        // expiry date must match before the pending row is
                                                        // topped up.
                                                        if (row["Purchase_Cost"].ToString() == dgvITEMENTRY.Rows[j].Cells[14].Value.ToString() && Convert.ToDateTime(row["Expiry_Date"].ToString()) == Convert.ToDateTime(iexpdate))
                                                        {
                                                            freeqty = (Convert.ToDouble(row["Free_Qty"].ToString()) + fqty1).ToString();
                                                            // Example: Opening_Balance 8 plus 12 gives 20, and
                                                            // Free_Qty 1 plus 1 gives 2, so FQOH is 22.
                                                            qoh1 = (Convert.ToDouble(row["Opening_Balance"].ToString()) + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString())).ToString();
                                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                            tip = "update APOS_Temp_ItemMaster set Opening_Balance='" + qoh1 + "',Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                            cmd = new SqlCommand(tip, con);
                                                            con.Open();
                                                            cmd.ExecuteNonQuery();
                                                            con.Close();
                                                        }
                                                        else
                                                        {
                                                            // A differing batch gets a further Pending row with
                                                            // Rate "0".
                                                            FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                            tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Rate,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Rate,@Location,@Firm)";
                                                            cmd = new SqlCommand(tip, con);
                                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                            cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                            cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                            cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                            cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                            cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                            cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                            cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                            cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                            cmd.Parameters.AddWithValue("@Rate", "0");
                                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                                            con.Open();
                                                            cmd.ExecuteNonQuery();
                                                            con.Close();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The first pending row for this item.
                                                    FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                    tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Rate,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Rate,@Location,@Firm)";
                                                    cmd = new SqlCommand(tip, con);
                                                    cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                    cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                    cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                    cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                    cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                    cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                    cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                    cmd.Parameters.AddWithValue("@Rate", "0");
                                                    cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                                    con.Open();
                                                    cmd.ExecuteNonQuery();
                                                    con.Close();
                                                }
                                            }
                                            else if (qohpe <= 0 && opcost != dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() || Convert.ToDateTime(iexp) != Convert.ToDateTime(edate))
                                            {
                                                // Read as (qohpe <= 0 and cost differs) or expiry
                                                // differs, because && binds tighter than ||. Given
                                                // the branch above failed, this means no stock on
                                                // hand with a changed cost or expiry.
                                                ms = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(ms, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Item_Master");
                                                con.Close();
                                                DataRow rps;
                                                // Rows[0] exists because the stock row was confirmed
                                                // before.
                                                rps = ds.Tables["APOS_Item_Master"].Rows[0];
                                                if (string.IsNullOrEmpty(rps["Free_Qty"].ToString()))
                                                { fqty = 0; }
                                                else
                                                { fqty = Convert.ToDouble(rps["Free_Qty"].ToString()); }
                                                if (string.IsNullOrEmpty(rps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    freeqty = (fqty + fqty1).ToString();
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(rps["QOH"].ToString());
                                                    freeqty = (fqty + fqty1).ToString();
                                                    // Example: QOH 0 plus 12 gives qoh1 12; with free 1,
                                                    // FQOH is 13.
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();

                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                // Adds the batch and sets the new expiry and
                                                // supplier; PurchaseMaster cost columns are left as
                                                // they were.
                                                ms = "update APOS_PurchaseMaster set QOH='" + qoh1 + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',Supplier_Code=@Supplier_Code where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                cmd = new SqlCommand(ms, con);
                                                cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                // Item master expiry and cost are updated for every
                                                // POS code of this item in the firm.
                                                ms = "update APOS_Item_Master set Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm ";
                                                cmd = new SqlCommand(ms, con);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            else
                                            {
                                                // Same expiry and cost, stock still valid: the batch
                                                // is added on.
                                                ms = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(ms, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Item_Master");
                                                con.Close();
                                                DataRow rps;
                                                rps = ds.Tables["APOS_Item_Master"].Rows[0];
                                                if (string.IsNullOrEmpty(rps["Free_Qty"].ToString()))
                                                { fqty = 0; }
                                                else
                                                { fqty = Convert.ToDouble(rps["Free_Qty"].ToString()); }
                                                if (string.IsNullOrEmpty(rps["QOH"].ToString()))
                                                {
                                                    qoh = 0;
                                                    freeqty = (fqty + fqty1).ToString();
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();
                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                else
                                                {
                                                    qoh = Convert.ToDouble(rps["QOH"].ToString());
                                                    freeqty = (fqty + fqty1).ToString();
                                                    qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue)).ToString();

                                                    FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                }
                                                // Same update as in the branch above.
                                                ms = "update APOS_PurchaseMaster set QOH='" + qoh1 + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',Supplier_Code=@Supplier_Code where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                cmd = new SqlCommand(ms, con);
                                                cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                ms = "update APOS_Item_Master set Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm ";
                                                cmd = new SqlCommand(ms, con);
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        else if (opcost != dgvITEMENTRY.Rows[j].Cells[14].Value.ToString() && qohpe <= 0)
                                        {
                                            // Item whose Expire flag is not "Y", with a changed
                                            // cost and nothing on hand: the stock row is reset to
                                            // this batch.
                                            FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString()) + Convert.ToDouble(fqty1)).ToString();
                                            // QOH becomes the grid quantity and Free_Qty becomes
                                            // fqty1, as in the expired case.
                                            ht = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString() + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Free_Qty='" + fqty1 + "',FQOH='" + FQOH + "',Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(ht, con);
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                            cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            // The item master cost here comes from cell 14, while
                                            // the first branch uses cell 5 at this step.
                                            xq = "update APOS_Item_Master set Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString() + "' , Expiry_Date=Convert(DateTime,'" + iexpdate + "',103) where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm";
                                            cmd = new SqlCommand(xq, con);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        else if (opcost != dgvITEMENTRY.Rows[j].Cells[5].Value.ToString() && qohpe > 0)
                                        {
                                            // This branch compares opcost with cell 5, while the
                                            // else-if before it compares with cell 14. A row
                                            // matching neither falls to the final accumulation.
                                            con.Open();
                                            string opoi = "select Item_Code from APOS_Temp_ItemMaster where Item_Code=@Item_Code  and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(opoi, con);
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            reader = cmd.ExecuteReader();
                                            bool hasTemp = reader != null && reader.HasRows;
                                            con.Close();
                                            if (hasTemp)
                                            {
                                                // Only the first pending row for the item is
                                                // considered.
                                                string trti = "select Opening_Balance,Free_Qty,Expiry_Date,Purchase_Cost from APOS_Temp_ItemMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                da = new SqlDataAdapter(trti, con);
                                                ds = new DataSet();
                                                con.Open();
                                                da.Fill(ds, "APOS_Temp_ItemMaster");
                                                con.Close();
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    DataRow row = ds.Tables["APOS_Temp_ItemMaster"].Rows[0];
                                                    // For these items only the cost text decides whether
                                                    // the pending row is topped up.
                                                    if (row["Purchase_Cost"].ToString() == dgvITEMENTRY.Rows[j].Cells[14].Value.ToString())
                                                    {
                                                        freeqty = (Convert.ToDouble(row["Free_Qty"].ToString()) + fqty1).ToString();
                                                        // Example: Opening_Balance 8 plus 12 gives 20.
                                                        qoh1 = (Convert.ToDouble(row["Opening_Balance"].ToString()) + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString())).ToString();
                                                        FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                                        tip = "update APOS_Temp_ItemMaster set Opening_Balance='" + qoh1 + "',Free_Qty='" + freeqty + "',FQOH='" + FQOH + "' where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                                        cmd = new SqlCommand(tip, con);
                                                        con.Open();
                                                        cmd.ExecuteNonQuery();
                                                        con.Close();
                                                    }
                                                    else
                                                    {
                                                        // A pending row with a different cost leads to a new
                                                        // Pending row.
                                                        FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                        tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Rate,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Rate,@Location,@Firm)";
                                                        cmd = new SqlCommand(tip, con);
                                                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                        cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                        cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                        cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                        cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                        cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                        cmd.Parameters.AddWithValue("@Rate", "0");
                                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                                        con.Open();
                                                        cmd.ExecuteNonQuery();
                                                        con.Close();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value) + Convert.ToDouble(fqty1)).ToString();
                                                // This insert has no Rate column, matching the
                                                // corresponding insert in the first branch.
                                                tip = "insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Opening_Balance,Item_Status,Expiry_Date,Batch_No,Free_Qty,FQOH,Location,Firm)values(@Item_Code,@Item_Description,@Purchase_Cost,@Opening_Balance,@Item_Status,@Expiry_Date,@Batch_No,@Free_Qty,@FQOH,@Location,@Firm)";
                                                cmd = new SqlCommand(tip, con);
                                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                                cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[14].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Opening_Balance", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                                cmd.Parameters.AddWithValue("@Batch_No", dgvITEMENTRY.Rows[j].Cells[10].FormattedValue.ToString());
                                                cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                                cmd.Parameters.AddWithValue("@Item_Status", "Pending");
                                                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                                cmd.Parameters.AddWithValue("@Firm", firm);
                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                        }
                                        else
                                        {
                                            // Final case: the batch is added to stock and the cost
                                            // columns are rewritten.
                                            ms = "select QOH,Free_Qty,FQOH from APOS_PurchaseMaster where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "'  and Location='" + cmbPOS.Text.Trim() + "' and Firm='" + firm.Replace("'", "''") + "'";
                                            da = new SqlDataAdapter(ms, con);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Item_Master");
                                            con.Close();
                                            DataRow rps = ds.Tables["APOS_Item_Master"].Rows[0];
                                            qoh = Convert.ToDouble(rps["QOH"].ToString());
                                            fqty = Convert.ToDouble(rps["Free_Qty"].ToString());
                                            freeqty = (fqty + fqty1).ToString();
                                            // Example: QOH 40 and Free_Qty 3, plus 12 and 1, give
                                            // 52, 4 and FQOH 56.
                                            qoh1 = (qoh + Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value)).ToString();
                                            FQOH = (Convert.ToDouble(qoh1) + Convert.ToDouble(freeqty)).ToString();
                                            ms = "update APOS_PurchaseMaster set Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,QOH='" + qoh1 + "',Free_Qty='" + freeqty + "',FQOH='" + FQOH + "',Expiry_Date=Convert(DateTime,'" + iexpdate + "',103),Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                            cmd = new SqlCommand(ms, con);
                                            cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                            cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                            cmd.Parameters.AddWithValue("@Supplier_Code", txtSupCode.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            // Item master cost from cell 14's Value, for every POS
                                            // code of this item in the firm.
                                            ms = "update APOS_Item_Master set Purchase_Cost='" + dgvITEMENTRY.Rows[j].Cells[14].Value.ToString() + "' ,Expiry_Date=Convert(DateTime,'" + iexpdate + "',103) where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm";
                                            cmd = new SqlCommand(ms, con);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                }
                                else
                                {
                                    //HQ add item
                                    ms = "select Expire,Item_Group,Item_Category,BarCode,BarCode_Print from APOS_Item_Master where Item_Code='" + dgvITEMENTRY.Rows[j].Cells[1].Value.ToString() + "' and Firm=@Firm";
                                    // No stock row at this location yet: item master fields seed a
                                    // new PurchaseMaster row.
                                    da = new SqlDataAdapter(ms, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    ds = new DataSet();
                                    con.Open();
                                    // The DataSet table is labelled APOS_PurchaseMaster, although
                                    // the rows come from APOS_Item_Master.
                                    da.Fill(ds, "APOS_PurchaseMaster");
                                    con.Close();
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow raj;
                                        raj = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                                        // The starting FQOH is this batch's quantity plus free
                                        // quantity.
                                        FQOH = (Convert.ToDouble(dgvITEMENTRY.Rows[j].Cells[6].Value.ToString()) + fqty1).ToString();
                                        ms = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,BarCode,BarCode_Print,UOM,Tax,Purchase_Cost,Purchase_CostLP,QOH,Free_Qty,FQOH,Expire,Expiry_Date,Location,Firm)values(@Item_Code,@Item_Description,@Category,@Item_Group,@BarCode,@BarCode_Print,@UOM,@Tax,@Purchase_Cost,@Purchase_CostLP,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@Location,@Firm)";
                                        cmd = new SqlCommand(ms, con);
                                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEMENTRY.Rows[j].Cells[1].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEMENTRY.Rows[j].Cells[3].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Category", ds.Tables[0].Rows[0]["Item_Category"].ToString());
                                        cmd.Parameters.AddWithValue("@Item_Group", ds.Tables[0].Rows[0]["Item_Group"].ToString());
                                        cmd.Parameters.AddWithValue("@BarCode", ds.Tables[0].Rows[0]["BarCode"].ToString());
                                        cmd.Parameters.AddWithValue("@BarCode_Print", ds.Tables[0].Rows[0]["BarCode_Print"].ToString());
                                        cmd.Parameters.AddWithValue("@UOM", dgvITEMENTRY.Rows[j].Cells[4].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Tax", dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Purchase_Cost", dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Purchase_CostLP", CALPURCOSTLP(dgvITEMENTRY.Rows[j].Cells[8].FormattedValue.ToString(), dgvITEMENTRY.Rows[j].Cells[5].FormattedValue.ToString()));
                                        cmd.Parameters.AddWithValue("@QOH", dgvITEMENTRY.Rows[j].Cells[6].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Free_Qty", fqty1);
                                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                                        // Copies the Expire flag so later saves can apply the
                                        // expiry rules to this stock row.
                                        cmd.Parameters.AddWithValue("@Expire", raj["Expire"].ToString());
                                        // Expiry is converted with Convert.ToDateTime here, unlike
                                        // the raw text in the first branch.
                                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(iexpdate));
                                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                    }

                                }
                            }
                            #endregion
                        }
                        #region "PE Entry Master"
                        // The entry header is written once after all rows: updated when it exists,
                        // inserted otherwise.
                        con.Open();
                        string hj = "select Reference_No from APOS_PETotal where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(hj, con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        reader = null;
                        reader = cmd.ExecuteReader();
                        // Only HasRows is read, and closing con ends the reader.
                        bool hasTotal = reader != null && reader.HasRows;
                        con.Close();
                        if (hasTotal)
                        {
                            string un;
                            // PETType and Status are kept as first inserted. Several totals are
                            // quoted into the SQL text, the rest passed as parameters.
                            un = "update APOS_PETotal set VT1=@VT1,VT4=@VT4,ST1=@ST1,VT12=@VT12,ST2=@ST2,VT5=@VT5,VT14=@VT14,ST14=@ST14,CGST3=@CGST3,SGST3=@SGST3,GST3=@GST3,GST5=@GST5,GST12=@GST12,GST18=@GST18,GST28=@GST28,IGST5=@IGST5,IGST12=@IGST12,IGST18=@IGST18,IGST28=@IGST28,TaxableAmt=@TaxableAmt,DCNNO=@DCNNO,DCNAMOUNT=@DCNAMOUNT,CESS=@CESS,SETTMODE=@SETTMODE,VAT='" + txtTTax.Text.Trim() + "', Amount='" + txtTVALUE.Text.Trim() + "',Round_Value='" + txtRNDVALUE.Text.Trim() + "',DiscPer='" + txtDISCPER.Text.Trim() + "',DiscAmt='" + txtDISCAMT.Text.Trim() + "',SchemeAmt='" + txtSAMOUNT.Text.Trim() + "',CDDispAmt='" + txtCDAMOUNT.Text.Trim() + "',Other_Charge='" + txtOCHARGE.Text.Trim() + "',Transporter=@Transporter,VehicleNo=@VehicleNo,LRNO=@LRNO,POSupply=@POSupply,OrderNo=@OrderNo,OrderDate=@OrderDate,DatePE=@DatePE,PurDate=@PurDate,Remark=@Remark,TaxPayable=@TaxPayable,Eligible=@Eligible,CHKOD=@CHKOD,TaxType=@TaxType where   Location=@Location and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(un, con);
                            // The same box-to-column mapping as the first branch: CGST and SGST at
                            // each rate go to the VT and ST columns listed.
                            cmd.Parameters.AddWithValue("@VT1", txtCGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT4", txtSGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST1", txtCGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT12", txtSGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST2", txtCGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT5", txtSGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT14", txtCGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST14", txtSGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@CGST3", txtCGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@SGST3", txtSGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST3", txtGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST5", txtGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST12", txtGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST18", txtGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST28", txtGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST5", txtIGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST12", txtIGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST18", txtIGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST28", txtIGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                            // TaxableAmt comes from txtBTotal.
                            cmd.Parameters.AddWithValue("@TaxableAmt", txtBTotal.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transporter", txtTransporter.Text.Trim());
                            cmd.Parameters.AddWithValue("@VehicleNo", txtVECHICLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@LRNO", txtLRNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@POSupply", txtPOSupply.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderNo", txtORDER.Text.Trim());
                            // The three dates are parsed on the client under the current culture;
                            // a bad date throws before the statement runs.
                            cmd.Parameters.AddWithValue("@OrderDate", Convert.ToDateTime(dateORDER.Text));
                            cmd.Parameters.AddWithValue("@DatePE", Convert.ToDateTime(datepe));
                            cmd.Parameters.AddWithValue("@PurDate", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TaxPayable", chktprc);
                            cmd.Parameters.AddWithValue("@DCNNO", txtDCNNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@DCNAMOUNT", txtDCNAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@CESS", txtCESS.Text.Trim());
                            // SETTMODE stores the combo's code text.
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSettMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Eligible", cmbELIGIBLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CHKOD", oddisc);
                            cmd.Parameters.AddWithValue("@TaxType", cmbExtra.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string la;
                            // A new header gets PETType "PE" and Status "Completed".
                            la = "insert into APOS_PETotal(Location,Reference_No,VT1,VT4,ST1,VT12,ST2,VT5,VT14,ST14,CGST3,SGST3,GST3,GST5,GST12,GST18,GST28,IGST5,IGST12,IGST18,IGST28,VAT,TaxableAmt,Amount,Round_Value,DiscPer,DiscAmt,SchemeAmt,CDDispAmt,Other_Charge,Transporter,VehicleNo,LRNO,POSupply,OrderNo,OrderDate,DatePE,PurDate,Remark,TaxPayable,DCNNO,DCNAMOUNT,CESS,SETTMODE,Eligible,CHKOD,TaxType,PETType,Status,Session,Firm)values(@Location,@Reference_No,@VT1,@VT4,@ST1,@VT12,@ST2,@VT5,@VT14,@ST14,@CGST3,@SGST3,@GST3,@GST5,@GST12,@GST18,@GST28,@IGST5,@IGST12,@IGST18,@IGST28,@VAT,@TaxableAmt,@Amount,@Round_Value,@DiscPer,@DiscAmt,@SchemeAmt,@CDDispAmt,@Other_Charge,@Transporter,@VehicleNo,@LRNO,@POSupply,@OrderNo,@OrderDate,@DatePE,@PurDate,@Remark,@TaxPayable,@DCNNO,@DCNAMOUNT,@CESS,@SETTMODE,@Eligible,@CHKOD,@TaxType,@PETType,@Status,@Session,@Firm)";
                            cmd = new SqlCommand(la, con);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT1", txtCGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT4", txtSGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST1", txtCGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT12", txtSGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST2", txtCGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT5", txtSGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT14", txtCGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST14", txtSGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@CGST3", txtCGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@SGST3", txtSGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST3", txtGST3.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST5", txtGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST12", txtGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST18", txtGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@GST28", txtGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST5", txtIGST5.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST12", txtIGST12.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST18", txtIGST18.Text.Trim());
                            cmd.Parameters.AddWithValue("@IGST28", txtIGST28.Text.Trim());
                            cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                            cmd.Parameters.AddWithValue("@TaxableAmt", txtBTotal.Text.Trim());
                            cmd.Parameters.AddWithValue("@Amount", txtTVALUE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Round_Value", txtRNDVALUE.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscPer", txtDISCPER.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscAmt", txtDISCAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@SchemeAmt", txtSAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@CDDispAmt", txtCDAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Other_Charge", txtOCHARGE.Text.Trim());
                            cmd.Parameters.AddWithValue("@Transporter", txtTransporter.Text.Trim());
                            cmd.Parameters.AddWithValue("@VehicleNo", txtVECHICLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@LRNO", txtLRNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@POSupply", txtPOSupply.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderNo", txtORDER.Text.Trim());
                            cmd.Parameters.AddWithValue("@OrderDate", Convert.ToDateTime(dateORDER.Text));
                            cmd.Parameters.AddWithValue("@DatePE", Convert.ToDateTime(datepe));
                            cmd.Parameters.AddWithValue("@PurDate", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TaxPayable", chktprc);
                            cmd.Parameters.AddWithValue("@DCNNO", txtDCNNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@DCNAMOUNT", txtDCNAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@CESS", txtCESS.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTMODE", cmbSettMode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Eligible", cmbELIGIBLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CHKOD", oddisc);
                            cmd.Parameters.AddWithValue("@TaxType", cmbExtra.Text.Trim());
                            cmd.Parameters.AddWithValue("@PETType", "PE");
                            cmd.Parameters.AddWithValue("@Status", "Completed");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        #endregion
                        #region "Customer Credit without or cash blank"
                        // A credit record is kept for a blank settlement code or the customer
                        // credit mode.
                        if (string.IsNullOrEmpty(cmbSettMode.Text.Trim()) || getsettmode.Equals("G - CUSTOMER CREDIT", StringComparison.InvariantCultureIgnoreCase))
                        {
                            con.Open();
                            // Matched by reference number, POS code, location, session and firm.
                            string script = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(script, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", defpos);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            reader = null;
                            reader = cmd.ExecuteReader();
                            bool hasSettlement = reader != null && reader.HasRows;
                            con.Close();
                            if (hasSettlement)
                            {
                                string script1;
                                // The update's WHERE clause also requires Type 'AS'; only
                                // Credit_Amt and CR carry the total.
                                script1 = "update APOS_AR_CustSettlement set PInvoiceNo=@PInvoiceNo,Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Credit_Amt=@Credit_Amt,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Member_Credit=@Member_Credit,MemParty_Credit=@MemParty_Credit,Staff_Credit=@Staff_Credit,Paid_Coupon=@Paid_Coupon,Loyality_Card=@Loyality_Card,Wallet=@Wallet,Offer=@Offer,VAT=@VAT,Round_Value=@Round_Value,ReconStatus=@ReconStatus,Status=@Status,DR=@DR,CR=@CR where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm and Type='AS'";
                                cmd = new SqlCommand(script1, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", txtPENo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtSupCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtSupName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cash_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@CrCard_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Cheque_Amt", "0.00");
                                // "1234.5" is written as "1234.50"; a non-numeric total throws
                                // FormatException here.
                                cmd.Parameters.AddWithValue("@Credit_Amt", Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@ACR", "0.00");
                                cmd.Parameters.AddWithValue("@Member_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@MemParty_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Staff_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Paid_Coupon", "0.00");
                                cmd.Parameters.AddWithValue("@Loyality_Card", "0.00");
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Offer", "0.00");
                                cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Round_Value", txtRNDVALUE.Text.Trim());
                                cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                cmd.Parameters.AddWithValue("@Status", "Pending");
                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Type", "ASPURCHASE");
                                cmd.Parameters.AddWithValue("@DR", "0.00");
                                cmd.Parameters.AddWithValue("@CR", Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // A new record gets Settlement_Mode "Credit", Type "ASPURCHASE",
                                // CR equal to the total, and Status "Pending".
                                script = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,PInvoiceNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Paid_Coupon,Loyality_Card,Wallet,Offer,VAT,Round_Value,Type,DR,CR,ReconStatus,Status,POS_Code,Location,Session,Firm)values(@AR_ReceiptNo,@PInvoiceNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Paid_Coupon,@Loyality_Card,@Wallet,@Offer,@VAT,@Round_Value,@Type,@DR,@CR,@ReconStatus,@Status,@POS_Code,@Location,@Session,@Firm)";
                                cmd = new SqlCommand(script, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtRefNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@PInvoiceNo", txtPENo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtSupCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtSupName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", "Credit");
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(dateInv.Text));
                                cmd.Parameters.AddWithValue("@Cash_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@CrCard_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Cheque_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@Credit_Amt", Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
                                cmd.Parameters.AddWithValue("@ACR", "0.00");
                                cmd.Parameters.AddWithValue("@Member_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@MemParty_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Staff_Credit", "0.00");
                                cmd.Parameters.AddWithValue("@Paid_Coupon", "0.00");
                                cmd.Parameters.AddWithValue("@Loyality_Card", "0.00");
                                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                                cmd.Parameters.AddWithValue("@Offer", "0.00");
                                cmd.Parameters.AddWithValue("@VAT", txtTTax.Text.Trim());
                                cmd.Parameters.AddWithValue("@Round_Value", txtRNDVALUE.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", "ASPURCHASE");
                                cmd.Parameters.AddWithValue("@DR", "0.00");
                                // CR uses the same two-decimal form as Credit_Amt.
                                cmd.Parameters.AddWithValue("@CR",Convert.ToDouble(txtTVALUE.Text.Trim()).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@ReconStatus", "N");
                                cmd.Parameters.AddWithValue("@Status", "Pending");
                                cmd.Parameters.AddWithValue("@POS_Code", defpos);
                                cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        #endregion

                        #region "Cash blank or cash"
                        // The looked-up mode picks one bucket for the total; all others get
                        // "0.00", and settamount holds the total.
                        if (getsettmode.Equals("C - CASH PAYMENT", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            // Cash gets the trimmed total text as it stands, without reformatting.
                            cashpayment = txtTVALUE.Text.Trim();
                            ccredit = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("B - BANKER CHEQUE", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = "0.00";
                            // Banker cheque fills cheque; bank transfer, further down, fills
                            // tranamt.
                            cheque = txtTVALUE.Text.Trim();
                            tranamt = "0.00";
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("R - CREDIT CARD", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            // A credit card mode fills ccredit, written as CBCard.
                            ccredit = txtTVALUE.Text.Trim();
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("A - A/C RECEIVABLE", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            // Account receivable fills acr.
                            acr = txtTVALUE.Text.Trim();
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("B - BANK TRANSFER", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            // Bank transfer fills tranamt.
                            tranamt = txtTVALUE.Text.Trim();
                            acr = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            settmode = cmbSettMode.Text.Trim();
                        }
                        else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            paytm = "0.00";
                            // The coupon mode fills pbcoupon.
                            pbcoupon = txtTVALUE.Text.Trim();
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("P - PAYTM", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            // The first "P - " label fills paytm.
                            paytm = txtTVALUE.Text.Trim();
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("G - GPAY", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            // The "G - " wallet label fills gpay.
                            gpay = txtTVALUE.Text.Trim();
                            phonepe = "0.00";
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("P - PhonePe", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = "0.00";
                            // The second "P - " label fills phonepe.
                            phonepe = txtTVALUE.Text.Trim();
                            upi = "0.00";
                        }
                        else if (getsettmode.Equals("U - UPI", StringComparison.InvariantCultureIgnoreCase))
                        {
                            billstatus = "Paid";
                            settmode = cmbSettMode.Text.Trim();
                            ccredit = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            cashpayment = "0.00";
                            custcredit = "0.00";
                            cheque = "0.00";
                            tranamt = "0.00";
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            // The second "U - " label fills upi.
                            upi = txtTVALUE.Text.Trim();
                        }
                        else
                        {
                            // Default for any other mode, including an empty getsettmode: the
                            // total goes to custcredit and settmode becomes "Credit".
                            billstatus = "Paid";
                            cashpayment = "0.00";
                            ccredit = "0.00";
                            custcredit = txtTVALUE.Text.Trim();
                            cheque = "0.00";
                            tranamt = "0.00";
                            acr = "0.00";
                            settamount = txtTVALUE.Text.Trim();
                            llcard = "0.00";
                            membercredit = "0.00";
                            mpcredit = "0.00";
                            staffcredit = "0.00";
                            pbcoupon = "0.00";
                            paytm = "0.00";
                            acr = "0.00";
                            gpay = "0.00";
                            phonepe = "0.00";
                            upi = "0.00";
                            settmode = "Credit";

                        }
                        #endregion
                        #region "Insert Daybook Management"
                        //Daybook Management
                        con.Open();
                        // The day-book row is matched by the reference number in Narration.
                        string zk = "select Narration from APOS_DayBook_Management where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(zk, con);
                        cmd.Parameters.AddWithValue("@Narration", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", defpos);
                        cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        reader = null;
                        reader = cmd.ExecuteReader();
                        bool hasDayBook = reader != null && reader.HasRows;
                        con.Close();
                        if (hasDayBook)
                        {
                            string zu;
                            // Rewrites mode, buckets, Pay_Amount, Status and Date, and keeps the
                            // row's own Reference_No.
                            zu = "update APOS_DayBook_Management set Settlement_Mode=@Settlement_Mode,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Paid_Coupon=@Paid_Coupon,PAYTM=@PAYTM,GPAY=@GPAY,PHONEPE=@PHONEPE,UPI=@UPI,Amount=@Amount,Pay_Amount=@Pay_Amount,Status=@Status,Date=@Date where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(zu, con);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            // Wallet and Amount are always "0.00".
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@PAYTM", paytm);
                            cmd.Parameters.AddWithValue("@GPAY", gpay);
                            cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                            cmd.Parameters.AddWithValue("@UPI", upi);
                            cmd.Parameters.AddWithValue("@Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Pay_Amount", settamount);
                            cmd.Parameters.AddWithValue("@Status", billstatus);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@Narration", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", defpos);
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            // A new row takes paymentrefno, read right after GETPAYMENTCURRSERIES,
                            // as its Reference_No.
                            GETPAYMENTCURRSERIES();
                            string zt;
                            zt = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Wallet,Paid_Coupon,PAYTM,GPAY,PHONEPE,UPI,Amount,Pay_Amount,Tender_Amt,Balance_Amt,Status,Narration,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Wallet,@Paid_Coupon,@PAYTM,@GPAY,@PHONEPE,@UPI,@Amount,@Pay_Amount,@Tender_Amt,@Balance_Amt,@Status,@Narration,@Location,@Session,@Firm)";
                            cmd = new SqlCommand(zt, con);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateInv.Text));
                            cmd.Parameters.AddWithValue("@POS_Code", defpos);
                            // New rows get type "Payment" under head "Purchase".
                            cmd.Parameters.AddWithValue("@DayBook_Type", "Payment");
                            cmd.Parameters.AddWithValue("@Reference_No", paymentrefno);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@DayBook_Head", "Purchase");
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@PAYTM", paytm);
                            cmd.Parameters.AddWithValue("@GPAY", gpay);
                            cmd.Parameters.AddWithValue("@PHONEPE", phonepe);
                            cmd.Parameters.AddWithValue("@UPI", upi);
                            cmd.Parameters.AddWithValue("@Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Pay_Amount", settamount);
                            cmd.Parameters.AddWithValue("@Tender_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Balance_Amt", "0.00");
                            cmd.Parameters.AddWithValue("@Status", billstatus);
                            cmd.Parameters.AddWithValue("@Narration", txtRefNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        #endregion
                        // UPO runs once, after all tables are written.
                        UPO();
                        // After a new entry this branch always calls GETPESERIES after
                        // GETPEPRSERIES, with no supprefno test.
                        if (rbtnNEW.Checked == true)
                        {
                            CAPTUREOPERATIONALLOG("SAVE");
                            GETPEPRSERIES();
                            GETPESERIES();
                        }
                        // After a modify: log it and clear both number boxes.
                        if (rbtnMODIFY.Checked == true)
                        {
                            CAPTUREOPERATIONALLOG("MODIFY");
                            txtPENo.Text = "";
                            txtRefNo.Text = "";
                        }
                        // Reached only when every step succeeded; GETRESET follows.
                        MessageBox.Show("Record Saved Successfully");
                        GETRESET();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors are shown with their message under a fixed caption, including
                // grid text that SQL Server could not convert. Writes made before the failure are
                // not undone.
                MessageBox.Show(ex.Message, "ERROR 7775", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 7779", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // SqlConnection.Close does nothing when the connection is already closed, so this
                // runs whether or not the failed step had con open.
                con.Close();
            }
        }
        #endregion
    }
}
