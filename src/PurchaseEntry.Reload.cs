/*
 * Loads one saved purchase entry back into the form so it can be modified. PassValue3 reads the
 * entry's header, its item lines and its saved totals row for the current location, session and
 * firm, in that order. The lines are bound to dgvITEMENTRY, totals are worked out from them, and
 * then the saved totals replace those figures wherever a totals row exists. The method shares con,
 * da, ds, dsPESUPP, dt and the running total fields with the other handlers. SNMDATA and LevelDATA
 * store the caller's cashier name, user level and user id for later use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class PurchaseEntry : Form
    {
        /// <summary>
        /// Called back by the reference number help. purno must contain a comma, and the text
        /// before the first comma becomes the PE number: "PE12,ABC" gives "PE12". These two lines
        /// run before the try, so a purno without a comma throws to the caller.
        /// </summary>
        public void PassValue3(string refno, string purno)
        {
            
            txtRefNo.Text = refno;
            txtPENo.Text = purno.Substring(0, purno.IndexOf(","));

            try
            {
                btotal = 0; tqty = 0; totalTax = 0;
                // The header fields repeat on every line row, so distinct collapses them to one
                // row when they agree. The Location filter uses cmbPOS as it stands, so the entry
                // is found only under the selected location.
                string Query = "select distinct Supplier_Code,Supplier_Name,Employee_Code,Employee_Name,Date,Location from APOS_PurchaseEntry where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsPESUPP = new DataSet();
                da.Fill(dsPESUPP, "APOS_PurchaseEntry");
                // With no header row, the supplier, location and date boxes keep whatever they
                // held.
                if (dsPESUPP.Tables["APOS_PurchaseEntry"].Rows.Count > 0)
                {
                    // Setting cmbPOS.Text raises cmbPOS_TextChanged when the text changes. That
                    // handler reloads defpos and, with rbtnNEW checked, calls NEWSERIES, which
                    // overwrites txtRefNo.
                    cmbPOS.Text = dsPESUPP.Tables["APOS_PurchaseEntry"].Rows[0]["Location"].ToString();
                    txtSupCode.Text = dsPESUPP.Tables["APOS_PurchaseEntry"].Rows[0]["Supplier_Code"].ToString();
                    txtSupName.Text = dsPESUPP.Tables["APOS_PurchaseEntry"].Rows[0]["Supplier_Name"].ToString();
                    // A null Date makes Convert.ToDateTime throw, which ends the whole reload in
                    // the general catch below.
                    dateInv.Value = Convert.ToDateTime(dsPESUPP.Tables["APOS_PurchaseEntry"].Rows[0]["Date"]);
                }
              
                // Sorting by length first orders text serials numerically: "1", "2", "10" rather
                // than "1", "10", "2".
                Query = "select S_No,Item_Code,PartNo,Item_Description,UOM,Rate,Quantity,Amount,Tax,Free_Qty,Batch_No,Expiry_Date,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,VT,VT_Value,ST,ST_Value,MRP,Pur_Deal,Scheme,Rate_F,Rate_S,Rate_T,CessPer,CessAmt,ODDISCPER,ODDISCAMT,BBD from APOS_PurchaseEntry where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm order by len(S_No),S_No";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Only the designer's columns are shown, each bound by position. The totals loop
                // below, btnAdd and GETTOTAL read cells by index: 6 Quantity, 8 Tax, 12 Cal_Vat,
                // 15 Tax_Amt, 18 NonTax_Amt, 20 VT_Value and 30 CessAmt. These indexes must stay
                // as mapped here.
                dgvITEMENTRY.AutoGenerateColumns = false;
                dgvITEMENTRY.Columns[0].Name = "S_No"; dgvITEMENTRY.Columns[0].DataPropertyName = "S_No";
                dgvITEMENTRY.Columns[1].Name = "Item_Code"; dgvITEMENTRY.Columns[1].DataPropertyName = "Item_Code";
                dgvITEMENTRY.Columns[2].Name = "PartNo"; dgvITEMENTRY.Columns[2].DataPropertyName = "PartNo";
                dgvITEMENTRY.Columns[3].Name = "Item_Description"; dgvITEMENTRY.Columns[3].DataPropertyName = "Item_Description";
                dgvITEMENTRY.Columns[4].Name = "UOM"; dgvITEMENTRY.Columns[4].DataPropertyName = "UOM";
                dgvITEMENTRY.Columns[5].Name = "Rate"; dgvITEMENTRY.Columns[5].DataPropertyName = "Rate";
                dgvITEMENTRY.Columns[6].Name = "Quantity"; dgvITEMENTRY.Columns[6].DataPropertyName = "Quantity";
                dgvITEMENTRY.Columns[7].Name = "Amount"; dgvITEMENTRY.Columns[7].DataPropertyName = "Amount";
                dgvITEMENTRY.Columns[8].Name = "Tax"; dgvITEMENTRY.Columns[8].DataPropertyName = "Tax";
                dgvITEMENTRY.Columns[9].Name = "Free_Qty"; dgvITEMENTRY.Columns[9].DataPropertyName = "Free_Qty";
                dgvITEMENTRY.Columns[10].Name = "Batch_No"; dgvITEMENTRY.Columns[10].DataPropertyName = "Batch_No";
                dgvITEMENTRY.Columns[11].Name = "Expiry_Date"; dgvITEMENTRY.Columns[11].DataPropertyName = "Expiry_Date";
                dgvITEMENTRY.Columns[12].Name = "Cal_Vat"; dgvITEMENTRY.Columns[12].DataPropertyName = "Cal_Vat";
                dgvITEMENTRY.Columns[13].Name = "Cal_Amt"; dgvITEMENTRY.Columns[13].DataPropertyName = "Cal_Amt";
                dgvITEMENTRY.Columns[14].Name = "Pur_Cost"; dgvITEMENTRY.Columns[14].DataPropertyName = "Pur_Cost";
                dgvITEMENTRY.Columns[15].Name = "Tax_Amt"; dgvITEMENTRY.Columns[15].DataPropertyName = "Tax_Amt";
                dgvITEMENTRY.Columns[16].Name = "DiscPer"; dgvITEMENTRY.Columns[16].DataPropertyName = "DiscPer";
                dgvITEMENTRY.Columns[17].Name = "DiscAmt"; dgvITEMENTRY.Columns[17].DataPropertyName = "DiscAmt";
                dgvITEMENTRY.Columns[18].Name = "NonTax_Amt"; dgvITEMENTRY.Columns[18].DataPropertyName = "NonTax_Amt";
                dgvITEMENTRY.Columns[19].Name = "VT"; dgvITEMENTRY.Columns[19].DataPropertyName = "VT";
                dgvITEMENTRY.Columns[20].Name = "VT_Value"; dgvITEMENTRY.Columns[20].DataPropertyName = "VT_Value";
                dgvITEMENTRY.Columns[21].Name = "ST"; dgvITEMENTRY.Columns[21].DataPropertyName = "ST";
                dgvITEMENTRY.Columns[22].Name = "ST_Value"; dgvITEMENTRY.Columns[22].DataPropertyName = "ST_Value";
                dgvITEMENTRY.Columns[23].Name = "MRP"; dgvITEMENTRY.Columns[23].DataPropertyName = "MRP";
                dgvITEMENTRY.Columns[24].Name = "Pur_Deal"; dgvITEMENTRY.Columns[24].DataPropertyName = "Pur_Deal";
                dgvITEMENTRY.Columns[25].Name = "Scheme"; dgvITEMENTRY.Columns[25].DataPropertyName = "Scheme";
                dgvITEMENTRY.Columns[26].Name = "Rate_F"; dgvITEMENTRY.Columns[26].DataPropertyName = "Rate_F";
                dgvITEMENTRY.Columns[27].Name = "Rate_S"; dgvITEMENTRY.Columns[27].DataPropertyName = "Rate_S";
                dgvITEMENTRY.Columns[28].Name = "Rate_T"; dgvITEMENTRY.Columns[28].DataPropertyName = "Rate_T";
                dgvITEMENTRY.Columns[29].Name = "CessPer"; dgvITEMENTRY.Columns[29].DataPropertyName = "CessPer";
                dgvITEMENTRY.Columns[30].Name = "CessAmt"; dgvITEMENTRY.Columns[30].DataPropertyName = "CessAmt";
                dgvITEMENTRY.Columns[31].Name = "ODDISCPER"; dgvITEMENTRY.Columns[31].DataPropertyName = "ODDISCPER";
                dgvITEMENTRY.Columns[32].Name = "ODDISCAMT"; dgvITEMENTRY.Columns[32].DataPropertyName = "ODDISCAMT";
                dgvITEMENTRY.Columns[33].Name = "BBD"; dgvITEMENTRY.Columns[33].DataPropertyName = "BBD";

                // Once bound, btnAdd adds new lines to dt rather than to the grid, and GETRESET
                // unbinds it by setting DataSource to null.
                dgvITEMENTRY.DataSource = dt;

                //DataGridview Autoscroll to Last Record
                dgvITEMENTRY.ClearSelection();
                // Selects the last line and makes it current. With more than one line, the view
                // then scrolls one row past its first displayed row.
                if (dgvITEMENTRY.Rows.Count > 0)
                {
                    int index = dgvITEMENTRY.Rows.Count - 1;
                    dgvITEMENTRY.Rows[index].Selected = true;
                    dgvITEMENTRY.CurrentCell = dgvITEMENTRY.Rows[index].Cells[0];
                    if (dgvITEMENTRY.Rows.Count > 1)
                    {
                        dgvITEMENTRY.FirstDisplayedScrollingRowIndex = dgvITEMENTRY.FirstDisplayedScrollingRowIndex + 1;
                    }
                }

                // The same sums GETTOTAL makes, except that the per-rate taxable boxes (txtGST3
                // and the rest) are not filled here. They come from the totals row below or are
                // cleared.
                tqty = 0; btotal = 0; totalTax = 0; gst3 = 0; gst5 = 0; gst12 = 0; gst18 = 0; gst28 = 0; igst5 = 0; igst12 = 0; igst18 = 0; igst28 = 0; gcessamt = 0; nontaxamt = 0;
                for (int i = 0; i < dgvITEMENTRY.Rows.Count; i++)
                {
                    // Tax codes are matched exactly and case-sensitively, so a code such as "gst5"
                    // adds to no rate bucket. GST codes add VT_Value, which btnAdd fills with half
                    // the tax. A GST12 line with Cal_Vat 24.00 stores 12.00, and that amount is
                    // shown as both CGST12 and SGST12.
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("GST3"))
                    {
                        gst3 = gst3 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[20].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("GST5"))
                    {
                        gst5 = gst5 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[20].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("GST12"))
                    {
                        gst12 = gst12 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[20].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("GST18"))
                    {
                        gst18 = gst18 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[20].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("GST28"))
                    {
                        gst28 = gst28 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[20].Value);
                    }
                    // IGST codes add Cal_Vat, the full tax, because btnAdd writes no CGST/SGST
                    // split for them.
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("IGST5"))
                    {
                        igst5 = igst5 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[12].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("IGST12"))
                    {
                        igst12 = igst12 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[12].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("IGST18"))
                    {
                        igst18 = igst18 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[12].Value);
                    }
                    if (dgvITEMENTRY.Rows[i].Cells[8].Value.ToString().Equals("IGST28"))
                    {
                        igst28 = igst28 + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[12].Value);
                    }

                    // Cess, quantity, taxable, non-taxable and tax totals are summed for every
                    // line, whatever its tax code.
                    gcessamt = gcessamt + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[30].Value);

                    tqty = tqty + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[6].Value);
                    // Column 15 holds the line's taxable amount as btnAdd writes it, so btotal is
                    // the taxable total.
                    btotal = btotal + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[15].Value);
                    nontaxamt = nontaxamt + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[18].Value);
                    totalTax = totalTax + Convert.ToDouble(dgvITEMENTRY.Rows[i].Cells[12].Value);
                }
                txtCGST3.Text = gst3.ToString("0.00");
                txtSGST3.Text = gst3.ToString("0.00");
                txtCGST5.Text = gst5.ToString("0.00");
                txtSGST5.Text = gst5.ToString("0.00");
                txtCGST12.Text = gst12.ToString("0.00");
                txtSGST12.Text = gst12.ToString("0.00");
                txtCGST18.Text = gst18.ToString("0.00");
                txtSGST18.Text = gst18.ToString("0.00");
                txtCGST28.Text = gst28.ToString("0.00");
                txtSGST28.Text = gst28.ToString("0.00");
                txtIGST5.Text = igst5.ToString("0.00");
                txtIGST12.Text = igst12.ToString("0.00");
                txtIGST18.Text = igst18.ToString("0.00");
                txtIGST28.Text = igst28.ToString("0.00");
                txtCESS.Text = gcessamt.ToString("0.00");


                // CGST and SGST are each half of the tax, so both totals show the same sum.
                txtSGST.Text = (gst3 + gst5 + gst12 + gst18 + gst28).ToString("0.00");
                txtCGST.Text = (gst3 + gst5 + gst12 + gst18 + gst28).ToString("0.00");
                txtIGST.Text = (igst5 + igst12 + igst18 + igst28).ToString("0.00");

                txtTQty.Text = tqty.ToString("0.00");
                txtBTotal.Text = btotal.ToString("0.00");
                txtTTax.Text = totalTax.ToString("0.00");
                // Value is taxable + tax + non-taxable + cess. One GST12 line at rate 100 and
                // quantity 2 gives 200 + 24 + 0 + 0 = 224.00.
                txtTVALUE.Text = (btotal + totalTax + nontaxamt + gcessamt).ToString("0.00");


                // This saved totals row, when present, replaces most of the figures worked out
                // above with the stored ones.
                Query = "select VT1,VT4,ST1,ST2,VT5,VT12,VT14,ST14,CGST3,SGST3,GST3,GST5,GST12,GST18 ,GST28 ,IGST5 ,IGST12 ,IGST18 ,IGST28 ,VAT,TaxableAmt,Amount,DiscPer,DiscAmt,SchemeAmt,CDDispAmt,Round_Value,Other_Charge,Transporter,VehicleNo,LRNO,POSupply,DatePE,OrderNo,OrderDate,Remark,TaxPayable,DCNNO,DCNAMOUNT,CESS,SETTMODE,Eligible,CHKOD,TaxType from APOS_PETotal where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_PETotal");
                if (ds.Tables["APOS_PETotal"].Rows.Count > 0)
                {
                    // The boxes are paired with columns by position, not by name. For example,
                    // CGST5 reads VT1, SGST5 reads VT4, CGST12 reads ST1 and SGST28 reads ST14.
                    // Any change must keep this pairing in step with the columns the totals are
                    // stored in.
                    txtCGST3.Text = ds.Tables["APOS_PETotal"].Rows[0]["CGST3"].ToString();
                    txtSGST3.Text = ds.Tables["APOS_PETotal"].Rows[0]["SGST3"].ToString();
                    txtCGST5.Text = ds.Tables["APOS_PETotal"].Rows[0]["VT1"].ToString();
                    txtSGST5.Text = ds.Tables["APOS_PETotal"].Rows[0]["VT4"].ToString();
                    txtCGST12.Text = ds.Tables["APOS_PETotal"].Rows[0]["ST1"].ToString();
                    txtSGST12.Text = ds.Tables["APOS_PETotal"].Rows[0]["VT12"].ToString();
                    txtCGST18.Text = ds.Tables["APOS_PETotal"].Rows[0]["ST2"].ToString();
                    txtSGST18.Text = ds.Tables["APOS_PETotal"].Rows[0]["VT5"].ToString();
                    txtCGST28.Text = ds.Tables["APOS_PETotal"].Rows[0]["VT14"].ToString();
                    // The stored VAT and Amount replace the tax and value worked out from the
                    // lines.
                    txtTTax.Text = ds.Tables["APOS_PETotal"].Rows[0]["VAT"].ToString();
                    txtTVALUE.Text = ds.Tables["APOS_PETotal"].Rows[0]["Amount"].ToString();
                    txtDISCPER.Text = ds.Tables["APOS_PETotal"].Rows[0]["DiscPer"].ToString();
                    txtDISCAMT.Text = ds.Tables["APOS_PETotal"].Rows[0]["DiscAmt"].ToString();
                    txtSAMOUNT.Text = ds.Tables["APOS_PETotal"].Rows[0]["SchemeAmt"].ToString();
                    txtCDAMOUNT.Text = ds.Tables["APOS_PETotal"].Rows[0]["CDDispAmt"].ToString();
                    txtRNDVALUE.Text = ds.Tables["APOS_PETotal"].Rows[0]["Round_Value"].ToString();
                    txtOCHARGE.Text = ds.Tables["APOS_PETotal"].Rows[0]["Other_Charge"].ToString();
                    txtSGST28.Text = ds.Tables["APOS_PETotal"].Rows[0]["ST14"].ToString();
                    txtGST3.Text = ds.Tables["APOS_PETotal"].Rows[0]["GST3"].ToString();
                    txtGST5.Text = ds.Tables["APOS_PETotal"].Rows[0]["GST5"].ToString();
                    txtGST12.Text = ds.Tables["APOS_PETotal"].Rows[0]["GST12"].ToString();
                    txtGST18.Text = ds.Tables["APOS_PETotal"].Rows[0]["GST18"].ToString();
                    txtGST28.Text = ds.Tables["APOS_PETotal"].Rows[0]["GST28"].ToString();
                    txtIGST5.Text = ds.Tables["APOS_PETotal"].Rows[0]["IGST5"].ToString();
                    txtIGST12.Text = ds.Tables["APOS_PETotal"].Rows[0]["IGST12"].ToString();
                    txtIGST18.Text = ds.Tables["APOS_PETotal"].Rows[0]["IGST18"].ToString();
                    txtIGST28.Text = ds.Tables["APOS_PETotal"].Rows[0]["IGST28"].ToString();
                    txtBTotal.Text = ds.Tables["APOS_PETotal"].Rows[0]["TaxableAmt"].ToString();
                    txtTransporter.Text = ds.Tables["APOS_PETotal"].Rows[0]["Transporter"].ToString();
                    txtVECHICLE.Text = ds.Tables["APOS_PETotal"].Rows[0]["VehicleNo"].ToString();
                    txtLRNO.Text = ds.Tables["APOS_PETotal"].Rows[0]["LRNO"].ToString();
                    txtPOSupply.Text = ds.Tables["APOS_PETotal"].Rows[0]["POSupply"].ToString();
                    // datepe has no box of its own and is kept as the stored text.
                    datepe = ds.Tables["APOS_PETotal"].Rows[0]["DatePE"].ToString();
                    txtORDER.Text = ds.Tables["APOS_PETotal"].Rows[0]["OrderNo"].ToString();
                    // A null OrderDate throws here and skips the remaining fields of this row as
                    // well as the renumbering below.
                    dateORDER.Value = Convert.ToDateTime(ds.Tables["APOS_PETotal"].Rows[0]["OrderDate"]);
                    txtREMARK.Text = ds.Tables["APOS_PETotal"].Rows[0]["Remark"].ToString();
                    txtDCNNO.Text = ds.Tables["APOS_PETotal"].Rows[0]["DCNNO"].ToString();
                    txtDCNAMT.Text = ds.Tables["APOS_PETotal"].Rows[0]["DCNAMOUNT"].ToString();
                    txtCESS.Text = ds.Tables["APOS_PETotal"].Rows[0]["CESS"].ToString();
                    cmbSettMode.Text = ds.Tables["APOS_PETotal"].Rows[0]["SETTMODE"].ToString();
                    cmbELIGIBLE.Text = ds.Tables["APOS_PETotal"].Rows[0]["Eligible"].ToString();
                    // Only the stored text "Y" checks these boxes; any other value, including
                    // empty, leaves them unchecked.
                    chkTP.Checked = ds.Tables["APOS_PETotal"].Rows[0]["TaxPayable"].ToString().Equals("Y") ? true : false;
                    chkOD.Checked = ds.Tables["APOS_PETotal"].Rows[0]["CHKOD"].ToString().Equals("Y") ? true : false;
                    // An empty TaxType leaves cmbExtra on its current choice.
                    if (!string.IsNullOrEmpty(ds.Tables["APOS_PETotal"].Rows[0]["TaxType"].ToString()))
                    {
                        cmbExtra.Text = ds.Tables["APOS_PETotal"].Rows[0]["TaxType"].ToString();
                    }
                }
                else
                {
                    // Without a totals row, the computed CGST, SGST, IGST, tax, value and taxable
                    // boxes are blanked. txtSGST, txtCGST, txtIGST and txtTQty are not in this
                    // list, so they keep the sums from the lines.
                    txtCGST3.Text = "";
                    txtSGST3.Text = "";
                    txtCGST5.Text = "";
                    txtSGST5.Text = "";
                    txtCGST12.Text = "";
                    txtSGST12.Text = "";
                    txtCGST18.Text = "";
                    txtSGST18.Text = "";
                    txtCGST28.Text = "";
                    txtTTax.Text = "";
                    txtTVALUE.Text = "";
                    txtDISCPER.Text = "";
                    txtDISCAMT.Text = "";
                    txtSAMOUNT.Text = "";
                    txtCDAMOUNT.Text = "";
                    txtRNDVALUE.Text = "";
                    txtOCHARGE.Text = "";
                    txtSGST28.Text = "";
                    txtGST3.Text = "";
                    txtGST5.Text = "";
                    txtGST12.Text = "";
                    txtGST18.Text = "";
                    txtGST28.Text = "";
                    txtIGST5.Text = "";
                    txtIGST12.Text = "";
                    txtIGST18.Text = "";
                    txtIGST28.Text = "";
                    txtBTotal.Text = "";
                    txtTransporter.Text = "";
                    txtVECHICLE.Text = "";
                    txtLRNO.Text = "";
                    txtPOSupply.Text = "";
                    // The entry date falls back to the running date read at load.
                    datepe = date;
                    txtORDER.Text = "";
                    txtREMARK.Text = "";
                    txtDCNNO.Text = "";
                    txtDCNAMT.Text = "";
                    txtCESS.Text = "";
                    // "ip" is the same default GETRESET sets.
                    cmbELIGIBLE.Text = "ip";
                    chkTP.Checked = false;
                    chkOD.Checked = false;
                }
                int i1 = 1;
                foreach (DataGridViewRow r in dgvITEMENTRY.Rows)
                {
                    r.Cells["S_No"].Value = i1;
                    i1++;
                }
                // Max throws on an empty sequence, so an entry with no lines ends in the general
                // catch and leaves txtSNo unchanged.
                int maxid = dgvITEMENTRY.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                maxid = maxid + 1;
                // The next line's serial: with three lines, txtSNo becomes 4.
                txtSNo.Text = maxid.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1519", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1523", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close has no effect on a closed connection, so it can run however the try ended.
                con.Close();
            }
        }

        /// <summary>
        /// Stores the caller's name. A null or empty name makes the cashier "Admin".
        /// </summary>
        public void SNMDATA(string snm)
        {
            sname = snm;
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        /// <summary>
        /// PurchaseEntry_Load disables cmbPOS when userlevel is "L", so this must be called before
        /// the form loads to take effect. operationaluid is the user id CAPTUREOPERATIONALLOG
        /// writes to the log.
        /// </summary>
        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

    }

}
