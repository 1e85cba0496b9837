/*
 * Handles adding an item to a refund. It first reads the highest current number of the refund bill
 * series for the chosen POS, session and firm and shows it as the refund bill number. It then
 * checks in APOS_Billing that the typed item code and description are on the bill picked in
 * cmbBillNo. For a found item it takes quantity, rates, discount, tax code and group from the
 * matching line of the original bill grid (dataGridView1) and works out the refund line's gross,
 * discount, tax and net amounts under the tax settings held in form fields. It then rewrites the
 * item's row in the refund grid (dataGridView2) or appends a new one, rebuilds the original line
 * for the quantity left on it, sums both grids into the form's totals and sets the next serial
 * number.
 */
#region NameSpaces

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Configuration.Install;
using System.Speech.Synthesis;
using Google.Apis.Auth.OAuth2;
using System.Management;
using Zen.Barcode;
#endregion

namespace POS
{
    public partial class Bill_Refund : Form
    {
        /// <summary>
        /// Runs on the add button. It expects con to be closed on entry, because it opens the
        /// connection itself and SqlConnection.Open on an already open connection throws
        /// InvalidOperationException, which would end in the generic catch here. The method works
        /// only through form state. It reads the text boxes, combo boxes and numericUpDown3,
        /// changes both grids in place, and leaves results in shared fields such as billno, quan,
        /// rate, refundqty, round1, round3, nontax, nonTaxAmt and the totals from Ostotal to
        /// ononTaxAmt.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Every step below, database and grid work alike, runs inside this try. Any exception
            // skips the grid writes that have not happened yet and reaches one of the catches,
            // while cells that were already written keep their new values, because nothing here
            // undoes them.
            try
            {
                // MAX with no GROUP BY always returns exactly one row, so Read succeeds even when
                // no refund series is defined, and the single value is then NULL. The series is
                // found by the fixed OrderBill text together with the POS chosen in cmbPOS and the
                // session and firm fields.
                string refundSeriesQuery = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POS_Code and OrderBill='R-Refund Bill' and Session=@Session and Firm=@Firm";
                // cmd is a shared field that each query replaces with a new command on the same
                // connection, so parameters never carry over from one query to the next.
                this.cmd = new SqlCommand(refundSeriesQuery, this.con);
                this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Session", this.session);
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                // The connection is opened just for this query and is closed and opened again
                // before the bill line query, so the reader below does not block the next command.
                this.con.Open();
                SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // A NULL from MAX arrives as DBNull.Value, whose ToString is an empty string,
                    // and that is the case the next test catches.
                    string refundBillNo = sqlDataReader[0].ToString();
                    if (refundBillNo == "")
                    {
                        MessageBox.Show("Refund Bill No. doesn't Exist. Please define Refund Bill No");
                        // Returning here leaves both the connection and this reader open. The
                        // finally block at the end of the method still runs and closes the
                        // connection.
                        return;
                    }
                    // billno keeps the series value for the rest of the class, and txtBillNo shows
                    // it as read, with no increment here. If the quantity check fails further
                    // down, txtBillNo is cleared again.
                    this.billno = refundBillNo;
                    this.txtBillNo.Text = this.billno;
                }
                // By default SqlConnection allows only one open reader at a time. Closing and
                // reopening here releases the first reader before the bill line query runs on the
                // same connection.
                this.con.Close();
                this.con.Open();
                bool itemOnBill = false;
                // The item is checked against the original bill picked in cmbBillNo, not against
                // the refund number just read. All seven filters must match, including the trimmed
                // description, so the same code with different description text counts as not
                // found.
                string billLineQuery = "select Item_Code,Item_Description from APOS_Billing where Item_Code=@Item_Code and Item_Description =@Item_Description and Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                this.cmd = new SqlCommand(billLineQuery, this.con);
                this.cmd.Parameters.AddWithValue("@Item_Code", this.txtCode.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
                this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBillNo.Text.Trim());
                this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                // defloc supplies the location, so a line billed under another location is not
                // found by this query.
                this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                this.cmd.Parameters.AddWithValue("@Session", this.session);
                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                SqlDataReader sqlDataReader2 = this.cmd.ExecuteReader();
                // Only the presence of a row matters. The reader is never read, and the connection
                // is closed before itemOnBill is used.
                itemOnBill = (sqlDataReader2 != null && sqlDataReader2.HasRows);
                // itemOnBill already holds the answer, so closing here loses nothing. From this
                // point on the method works only on the grids and runs no further query.
                this.con.Close();
                // Everything in this block runs only for an item found on the selected bill. For
                // any other item the not-found message at the end of the try is shown instead.
                if (itemOnBill)
                {
                    // itemCode is the trimmed code used for both grid searches. The later test
                    // against code and txtCode also trims, so spaces around the typed code do not
                    // change the result.
                    string itemCode = this.txtCode.Text.Trim();
                    if (string.IsNullOrEmpty(this.txtRate.Text.Trim()))
                    {
                        this.tooltip.ToolTipTitle = "Empty";
                        this.tooltip.Show("Item Rate should not empty", this.txtRate);
                        this.txtRate.Focus();
                    }
                    else
                    {
                        // billRow stays -1 if no original line has this code and "Billed" in column
                        // 28. The later dataGridView1[..., billRow] reads then throw into the outer
                        // catch.
                        int billRow = -1;
                        // The loop has no break. When several original lines share the code and
                        // are marked Billed, every one of them is read in turn and the last one
                        // wins. A row whose cell 1 or 28 has a null Value makes ToString throw and
                        // ends the add in the generic catch.
                        foreach (object billGridItem in this.dataGridView1.Rows)
                        {
                            DataGridViewRow billGridRow = (DataGridViewRow)billGridItem;
                            if (billGridRow.Cells[1].Value.ToString().Equals(itemCode) && billGridRow.Cells[28].Value.ToString().Equals("Billed"))
                            {
                                billRow = billGridRow.Index;
                                this.quan = Convert.ToDouble(this.dataGridView1[5, billRow].Value.ToString());
                                this.rate = Convert.ToDouble(this.dataGridView1[32, billRow].Value.ToString());
                                // actqty stays text and is copied unchanged into column 4 of an
                                // updated refund row.
                                this.actqty = this.dataGridView1[4, billRow].Value.ToString();
                                // The discount and tax percentages are parsed to doubles here. The
                                // refund row later stores their text again in columns 14 and 15,
                                // and the rebuild of the original line uses them as plain
                                // percentages.
                                this.discpercentage = Convert.ToDouble(this.dataGridView1[14, billRow].Value.ToString());
                                this.vatpercentage = Convert.ToDouble(this.dataGridView1[15, billRow].Value.ToString());
                                // taxcode, billtype and group are carried over as text. taxcode
                                // goes to column 20 and group to column 38 of an updated refund
                                // row. billtype always ends as Billed, since only rows marked that
                                // way reach this point.
                                this.taxcode = this.dataGridView1[20, billRow].Value.ToString();
                                this.billtype = this.dataGridView1[28, billRow].Value.ToString();
                                this.group = this.dataGridView1[38, billRow].Value.ToString();
                            }
                        }
                        // Called once the original line is known and before any tax arithmetic.
                        // The branches below read vat, vat1, vat2, cumtype, taxon, taxon1, stax,
                        // stax1, taxtype, taxod, roundtax, taxenbl and Structaxtype, and this
                        // method assigns none of them, so their values must be in place when this
                        // call returns.
                        this.GetVAT();
                        // refundRow and listedRefundQty describe the item's current row in the
                        // refund list, if it has one.
                        int refundRow = -1;
                        double listedRefundQty = 0.0;
                        // The refund list is searched by code alone, and the last match wins. With
                        // no match, refundRow stays -1, listedRefundQty stays 0, and code and itemdesc keep the
                        // values they already held.
                        foreach (object refundGridItem in this.dataGridView2.Rows)
                        {
                            DataGridViewRow refundGridRow = (DataGridViewRow)refundGridItem;
                            if (refundGridRow.Cells[1].Value.ToString().Equals(itemCode))
                            {
                                // refundRow is the grid index of the matched refund row, and it is
                                // the row that the update branch rewrites.
                                refundRow = refundGridRow.Index;
                                // code and itemdesc are shared fields, and the branch test further
                                // down compares them with the text boxes. A row found here sets
                                // code to the same text as itemCode.
                                this.code = this.dataGridView2[1, refundRow].Value.ToString();
                                // listedRefundQty is the refund total already recorded for the
                                // item, read from column 5 as text. A double or a decimal stored
                                // there by an earlier add parses back the same way.
                                listedRefundQty = Convert.ToDouble(this.dataGridView2[5, refundRow].Value.ToString());
                                this.itemdesc = this.dataGridView2[2, refundRow].Value.ToString();
                            }
                        }
                        // numericUpDown3 holds the new total refund quantity for this item, not an
                        // amount to add. listedRefundQty is what the refund list already holds for it, and
                        // billQtyLeft is what stays on the original line once the refund list is changed
                        // to the new figure. Example: the bill had 5, 2 are already in the refund
                        // list, so quan is 3. Entering 4 gives billQtyLeft = 3 - (4 - 2) = 1. Entering 1
                        // gives billQtyLeft = 3 + (2 - 1) = 4.
                        string qtyChange = null;
                        double billQtyLeft = 0.0;
                        // When the refund list already holds more than the new figure, the
                        // difference goes back to the original line. Example: listedRefundQty = 2 and a new
                        // figure of 1 gives qtyChange = "1" and billQtyLeft = quan + 1.
                        if (listedRefundQty > Convert.ToDouble(this.numericUpDown3.Value))
                        {
                            // qtyChange is kept as text and parsed back on the next line, so it
                            // passes through the current culture's number format in both
                            // directions.
                            qtyChange = (listedRefundQty - Convert.ToDouble(this.numericUpDown3.Value)).ToString();
                            billQtyLeft = this.quan + Convert.ToDouble(qtyChange);
                        }
                        else
                        {
                            // For an item that has no refund row yet, listedRefundQty is 0, so this reduces
                            // to billQtyLeft = quan - entered quantity. Example: quan 3 and an entry of 2
                            // gives billQtyLeft = 1.
                            qtyChange = (Convert.ToDouble(this.numericUpDown3.Value) - listedRefundQty).ToString();
                            billQtyLeft = this.quan - Convert.ToDouble(qtyChange);
                        }
                        // A negative billQtyLeft means more is being refunded than is left on the
                        // original line. Nothing in either grid changes then, and the message
                        // further down is shown instead. Zero is allowed, so the whole remaining
                        // quantity can be refunded.
                        if (billQtyLeft >= 0.0)
                        {
                            // The update branch needs both the code and the description of the
                            // matched refund row to equal the text boxes. A refund row with the
                            // same code but other description text sends the add to the new-row
                            // branch, which appends a second row for that code.
                            if (this.code == this.txtCode.Text.Trim() && this.itemdesc == this.txtDescription.Text.Trim())
                            {
                                // refundQty is the new refund total for the item, and it replaces the
                                // quantity already in the row.
                                double refundQty = Convert.ToDouble(this.numericUpDown3.Value);
                                // grossAmount starts from the rate typed in txtRate, not the bill
                                // rate, times the new refund total. Example: a typed rate of 100
                                // and a refund total of 10 give 1000. Several inclusive paths
                                // below replace it with bill rate × quantity.
                                double grossAmount = Convert.ToDouble(this.txtRate.Text.Trim()) * refundQty;
                                // The three arms below turn the text of discpercentage into the
                                // two chained percentages discount1 and discount3. Every later
                                // discount formula and every inclusive no-discount test reads
                                // those two.
                                bool discPercentageEmpty = string.IsNullOrEmpty(this.discpercentage.ToString());
                                if (discPercentageEmpty)
                                {
                                    this.discount1 = 0.0;
                                    this.discount3 = 0.0;
                                }
                                else if (this.discpercentage.ToString().Contains("+"))
                                {
                                    // With a '+' in the text, the part before it becomes discount1
                                    // and the part after it becomes discount3.
                                    this.discount1 = Convert.ToDouble(this.discpercentage.ToString().Substring(0, this.discpercentage.ToString().IndexOf('+')));
                                    this.discount3 = Convert.ToDouble(this.discpercentage.ToString().Substring(this.discpercentage.ToString().IndexOf('+') + 1));
                                    if (string.IsNullOrEmpty(this.discount3.ToString()))
                                    {
                                        this.discount3 = 0;
                                    }
                                    else
                                    {
                                        this.discount3 = Convert.ToDouble(this.discpercentage.ToString().Substring(this.discpercentage.ToString().IndexOf('+') + 1));
                                    }
                                }
                                else
                                {
                                    // A plain number becomes discount1 alone and discount3 is 0,
                                    // so the chained discount below reduces to gross × discount1 /
                                    // 100. Example: 10 on 1000 gives 100.
                                    this.discount1 = Convert.ToDouble(this.discpercentage.ToString());
                                    this.discount3 = 0.0;
                                }
                                double discountAmount = 0.0;
                                // caldiscount1 is the first discount taken on the gross, and
                                // caldiscount2 is the amount left after it, on which discount3 is
                                // taken. Example: gross 1000 and discount1 10 give caldiscount1
                                // 100 and caldiscount2 900.
                                this.caldiscount1 = Convert.ToDouble(grossAmount * this.discount1 / 100.0);
                                this.caldiscount2 = Convert.ToDouble(grossAmount - this.caldiscount1);
                                // discountAmount is the total discount of the line. Continuing the example,
                                // 900 × 5 / 100 + 100 = 145, and the taxed base under "On
                                // Discounted Value" is then 1000 - 145 = 855.
                                discountAmount = Convert.ToDouble(this.caldiscount2 * this.discount3 / 100.0) + this.caldiscount1;
                                // taxableValue and taxAmount stay 0 when cumtype is neither
                                // Percentage nor Amount, or when taxon or stax match none of the
                                // tested texts. The line total then reduces to grossAmount -
                                // discountAmount for a line that is not inclusive.
                                double taxableValue = 0.0;
                                double taxAmount = 0.0;
                                // Under Percentage, vat is a rate in percent applied to a base.
                                // Under Amount further down, vat is used as a fixed tax figure for
                                // the whole line and is not multiplied by the quantity.
                                if (this.cumtype == "Percentage")
                                {
                                    /// for verifying tax on 
                                    if (this.taxon == "On Value")   /// if tax on value is checked
                                    {
                                        /// check if tax is extra
                                        if (this.stax == "Extra")
                                        {
                                            // Extra under On Value taxes the full gross, with no
                                            // discount taken off and no taxtype rounding. Example:
                                            // 1000 at vat 5 gives taxableValue 1000 and taxAmount
                                            // 50.
                                            taxableValue = grossAmount;
                                            taxAmount = grossAmount * this.vat / 100.0;
                                        }
                                        /// checking if tax is inclusive
                                        if (this.stax == "Inclusive")
                                        {
                                            /// if tax is inclusive and discount is not given
                                            if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                            {
                                                // In an inclusive price the tax is already inside
                                                // rate × quantity. Here grossAmount is reset to
                                                // the bill's own rate from column 32, not to the
                                                // rate typed in txtRate.
                                                grossAmount = Convert.ToDouble(this.rate * refundQty);
                                                // Dividing by 100 + vat and then multiplying by 100
                                                // backs the tax out of the inclusive amount.
                                                // Example: bill rate 105 × 10 = 1050, and 1050 / 105
                                                // × 100 = 1000 taxable, so taxAmount is 50.
                                                taxableValue = Convert.ToDouble(this.rate * refundQty) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            else
                                            {
                                                /// if tax is inclusive and discount is given
                                                taxableValue = Convert.ToDouble(this.rate * refundQty) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            /// rounding off for inclusive
                                            this.value = taxAmount;
                                            // The tax is formatted to two decimals and split at
                                            // '.', so array[1] holds the two fraction digits as
                                            // text. values then becomes a whole number from 0 to
                                            // 99. Example: a tax of 52.37 gives values 37.
                                            string[] array = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            // values is compared with roundtax, so roundtax works
                                            // on the same scale of hundredths. Example: roundtax
                                            // 50 separates fractions below .50 from those of .50
                                            // and up.
                                            this.values = Convert.ToDouble(array[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                // round turns values back into a fraction by putting
                                                // a point in front of it, so 37 gives 0.37. round1
                                                // adds it to a running sum that this method never
                                                // resets, so the sum grows across every add.
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                // Low only rounds down. A fraction below roundtax is
                                                // dropped by Math.Floor, and any other fraction is
                                                // kept as computed. Example: with roundtax 50, 52.37
                                                // becomes 52 and 52.75 stays 52.75.
                                                if (this.values < this.roundtax)
                                                {
                                                    // Floor works on the raw tax, while the test used
                                                    // the two-decimal text. So 52.996, which formats as
                                                    // 53.00 and shows a fraction of 0, is floored to 52.
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                // Both always lands on a whole number. A fraction
                                                // below roundtax goes down and one from roundtax up
                                                // goes up. Example: with roundtax 50, 52.37 becomes
                                                // 52 and 52.75 becomes 53.
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                // High only rounds up. A fraction at or above
                                                // roundtax is raised by Math.Ceiling, and a smaller
                                                // one is kept. Example: with roundtax 50, 52.75
                                                // becomes 53 and 52.37 stays 52.37.
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else
                                            {
                                                // Any other taxtype keeps the computed tax, and this
                                                // arm leaves round and round1 as they were.
                                                taxAmount = this.value;
                                            }
                                        }
                                    }
                                    // "On Discounted Value" taxes what is left after discountAmount. An
                                    // inclusive price with no discount falls back to the same
                                    // figures as "On Value".
                                    if (this.taxon == "On Discounted Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            // Extra under On Discounted Value taxes the gross less
                                            // the chained discount. Example: 1000 - 145 = 855 at
                                            // vat 5 gives 42.75 before rounding.
                                            taxableValue = grossAmount - discountAmount;
                                            this.value = taxableValue * this.vat / 100.0;
                                            string[] array2 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            // In these Extra arms round takes values as it is, a
                                            // whole number of hundredths such as 75 for 42.75, and
                                            // every arm, the last else included, adds it to
                                            // round1.
                                            this.values = Convert.ToDouble(array2[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                if (this.values < this.roundtax)
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    // Low recomputes the tax before flooring it instead
                                                    // of reusing value. Example: with roundtax 80, the
                                                    // fraction 75 of 42.75 is below 80, so taxAmount
                                                    // becomes 42. With roundtax 50 it stays 42.75.
                                                    taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                if (this.values < this.roundtax)
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    // With roundtax 50, Both turns 42.30 into 42 and, in
                                                    // the other arm, 42.75 into 43.
                                                    taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                if (this.values >= this.roundtax)
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    // High with roundtax 50 raises 42.75 to 43 and
                                                    // leaves 42.30 unchanged.
                                                    taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                }
                                            }
                                            else
                                            {
                                                // Any other taxtype still adds the fraction to
                                                // round1 and keeps the tax unrounded.
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                        }
                                        /// inverse calculation
                                        /// if tax type is included
                                        if (this.stax == "Inclusive")
                                        {
                                            if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                            {
                                                // With no discount, the inclusive figures equal the
                                                // On Value case: the gross resets to bill rate ×
                                                // quantity and the tax is backed out of it. Example:
                                                // 1050 gives 1000 taxable and 50 tax.
                                                grossAmount = Convert.ToDouble(this.rate * refundQty);
                                                taxableValue = Convert.ToDouble(this.rate * refundQty) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            else
                                            {
                                                // The discount comes off the inclusive gross before
                                                // the tax is backed out. Example: 1050 - 105 = 945,
                                                // then 945 / 105 × 100 = 900 taxable and 45 tax.
                                                // discountAmount is worked out from the typed rate, while the
                                                // gross here uses the bill rate.
                                                taxableValue = Convert.ToDouble(Convert.ToDouble(this.rate * refundQty) - discountAmount) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            // The inclusive result goes through the same taxtype
                                            // rounding as under On Value, again on the two
                                            // fraction digits of the formatted tax.
                                            this.value = taxAmount;
                                            string[] array3 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array3[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                // As in the On Value arm, round is stored as a
                                                // fraction, for example 0.45 for a tax of 45.45, and
                                                // is added to round1.
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                // Both with roundtax 50 gives 45 for a tax of 45.45
                                                // and 46 for 45.60.
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                // High with roundtax 50 leaves 45.45 as it is and
                                                // raises 45.60 to 46.
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else
                                            {
                                                taxAmount = this.value;
                                            }
                                        }
                                    }
                                    // "On Tax" carries a second tier. taxAmount is the main tax on
                                    // taxableValue. calVAT1 applies vat1 to the same base, and calVAT2
                                    // applies vat2 further down. taxon1 chooses whether that base
                                    // is the full or the discounted value.
                                    if (this.taxon == "On Tax")
                                    {
                                        // taxon1 picks the base for On Tax the way taxon does for
                                        // the single-tier cases. On Value uses the full amount,
                                        // and On Discounted Value takes the discount off first.
                                        if (this.taxon1 == "On Value")
                                        {
                                            if (this.stax == "Extra")
                                            {
                                                // Extra computes both taxes on the full gross and
                                                // rounds neither. Example: gross 1000 with vat 5 and
                                                // vat1 2 gives taxAmount 50 and calVAT1 20.
                                                taxableValue = grossAmount;
                                                taxAmount = grossAmount * this.vat / 100.0;
                                                this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                            }
                                            if (this.stax == "Inclusive")
                                            {
                                                // Both arms compute the same figures from the bill
                                                // rate, so the discount does not change the base
                                                // here. Unlike the single-tier inclusive case,
                                                // grossAmount keeps the typed rate × quantity.
                                                if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                                {
                                                    // Example: bill rate 105 × 10 = 1050 at vat 5 and
                                                    // vat1 2 gives taxableValue 1000, taxAmount 50 and
                                                    // calVAT1 20.
                                                    taxableValue = Convert.ToDouble(this.rate * refundQty) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                else
                                                {
                                                    taxableValue = Convert.ToDouble(this.rate * refundQty) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                // Only taxAmount goes through the taxtype rounding here.
                                                // calVAT1 keeps its unrounded value.
                                                this.value = taxAmount;
                                                string[] array4 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array4[1]);
                                                // The Low, Both and High rules work as in the
                                                // single-tier inclusive arms. round is stored as a
                                                // fraction and added to round1.
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                        }
                                        if (this.taxon1 == "On Discounted Value")
                                        {
                                            if (this.stax == "Extra")
                                            {
                                                // Both taxes use the discounted base, but only the
                                                // main tax is rounded below, since value holds
                                                // taxAmount's figure and calVAT1 is not touched
                                                // again. Example: 855 at vat 5 and vat1 2 gives
                                                // 42.75 and 17.10.
                                                taxableValue = grossAmount - discountAmount;
                                                this.value = taxableValue * this.vat / 100.0;
                                                this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                string[] array5 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array5[1]);
                                                // The rounding here matches the single-tier
                                                // discounted Extra case. round holds the whole
                                                // number of hundredths, and every arm adds it to
                                                // round1.
                                                if (this.taxtype == "Low")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = taxableValue * this.vat / 100.0;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = taxableValue * this.vat / 100.0;
                                                    }
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                }
                                            }
                                            if (this.stax == "Inclusive")
                                            {
                                                if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                                {
                                                    taxableValue = Convert.ToDouble(this.rate * refundQty) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                else
                                                {
                                                    // The discount comes off the inclusive bill amount
                                                    // before both rates are backed out. Example: 1050 -
                                                    // 105 = 945 gives taxableValue 900, taxAmount 45
                                                    // and, at vat1 2, calVAT1 18.
                                                    taxableValue = Convert.ToDouble(Convert.ToDouble(this.rate * refundQty) - discountAmount) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                // calVAT1 stays as computed and reaches column 34
                                                // only rounded to two places. value carries
                                                // taxAmount into the taxtype rounding.
                                                this.value = taxAmount;
                                                string[] array6 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array6[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                        }
                                        // taxod decides whether the second-tier tax calVAT2 goes
                                        // through taxtype rounding. With Y both its Extra and
                                        // Inclusive forms are rounded, otherwise only the
                                        // Inclusive form is. calVAT2 always uses the taxableValue
                                        // left by the taxon1 arms above.
                                        if (this.taxod == "Y")
                                        {
                                            if (this.stax1 == "Extra")
                                            {
                                                // calVAT2 is taken on taxableValue, the taxable value, not on
                                                // the first-tier tax taxAmount.
                                                this.value = taxableValue * this.vat2 / 100.0;
                                                string[] array7 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                // The second tier tracks its own fraction: round2
                                                // takes the whole number of hundredths and round3
                                                // adds it up, separately from round and round1.
                                                this.values = Convert.ToDouble(array7[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    // Example: taxableValue 855 at vat2 1.5 gives
                                                    // 12.825, formatted as 12.83, so values is 83. With
                                                    // roundtax 50, Low keeps 12.825, while Both and High
                                                    // raise it to 13.
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Floor(taxableValue * this.vat2 / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Floor(taxableValue * this.vat2 / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Ceiling(taxableValue * this.vat2 / 100.0);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Ceiling(taxableValue * this.vat2 / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other taxtype still adds the fraction to
                                                    // round3 and leaves calVAT2 unrounded.
                                                    this.round2 = this.values;
                                                    this.round3 += this.round2;
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                            }
                                            // For the second tier only discount1 is checked. Both
                                            // arms give the same base taxableValue × vat2.
                                            if (this.stax1 == "Inclusive")
                                            {
                                                if (this.discount1 == 0.0)
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                else
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                // value now holds calVAT2, so the rounding below
                                                // changes only the second tier. round2 is stored in
                                                // fraction form here and added to round3.
                                                this.value = this.calVAT2;
                                                string[] array8 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array8[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        // Low with roundtax 50 floors a second-tier tax of
                                                        // 12.40 to 12 and keeps 12.60.
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        // Both with roundtax 50 gives 12 for 12.40 and 13
                                                        // for 12.60.
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        // High with roundtax 50 raises 12.60 to 13 and keeps
                                                        // 12.40.
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    this.calVAT2 = this.value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.stax1 == "Extra")
                                            {
                                                // Without taxod Y, the Extra second tier stays
                                                // unrounded. Example: 900 at vat2 2 gives 18.
                                                this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                            }
                                            // The Inclusive second tier is still rounded by
                                            // taxtype even without taxod Y, and round2 and round3
                                            // are updated as in the branch above.
                                            if (this.stax1 == "Inclusive")
                                            {
                                                if (this.discount1 == 0.0)
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                else
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                this.value = this.calVAT2;
                                                string[] array9 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array9[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    this.calVAT2 = this.value;
                                                }
                                            }
                                        }
                                    }
                                }
                                /// for checking amount
                                if (this.cumtype == "Amount")
                                {
                                    if (this.taxon == "On Value")
                                    {
                                        // Under Amount with On Value, vat is the tax itself and is
                                        // not rounded. Example: vat 50 on an inclusive gross of
                                        // 1050 gives taxableValue 1000, while an Extra gross of
                                        // 1000 stays the taxable value. grossAmount here is still
                                        // typed rate × quantity.
                                        taxableValue = this.stax == "Inclusive" ? grossAmount - this.vat : grossAmount;
                                        taxAmount = this.vat;
                                    }
                                    // On Discounted Value under Amount keeps the flat vat as the
                                    // tax and only changes what counts as taxable.
                                    if (this.taxon == "On Discounted Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            // The flat tax is rounded by its own two fraction
                                            // digits. Example: vat 50.40 with roundtax 50 gives
                                            // values 40, so Low and Both floor it to 50 and High
                                            // keeps 50.40.
                                            taxableValue = grossAmount - discountAmount;
                                            string[] array10 = this.vat.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array10[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                // round takes values as the whole number of
                                                // hundredths, 40 in the example, and every arm adds
                                                // it to round1.
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    // With roundtax 50, Both raises a flat vat of 50.60
                                                    // to 51.
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                taxAmount = this.vat;
                                            }
                                        }
                                        /// for inverse calculation
                                        if (this.stax == "Inclusive")
                                        {
                                            if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                            {
                                                // With no discount, the gross resets to bill rate ×
                                                // quantity and the flat tax is subtracted from it.
                                                // Example: 1050 - 50 = 1000 taxable, with 50 tax.
                                                grossAmount = Convert.ToDouble(this.rate * refundQty);
                                                taxableValue = Convert.ToDouble(this.rate * refundQty) - this.vat;
                                                taxAmount = this.vat;
                                            }
                                            else
                                            {
                                                // With a discount, the flat tax comes off first and
                                                // the discount after that. Example: 1050 - 50 =
                                                // 1000, then 1000 - 100 = 900 taxable. grossAmount then
                                                // holds the amount without tax.
                                                grossAmount = Convert.ToDouble(this.rate * refundQty) - this.vat;
                                                taxableValue = grossAmount - discountAmount;
                                                taxAmount = this.vat;
                                            }
                                            // The flat-tax rounding that follows changes only
                                            // taxAmount, so taxableValue keeps the unrounded vat
                                            // already taken off it. Example: vat 50.40 with Low
                                            // and roundtax 50 gives taxableValue 999.60 from 1050
                                            // but taxAmount 50.
                                            string[] array11 = this.vat.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array11[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                taxAmount = this.vat;
                                            }
                                        }
                                    }
                                }
                                // Inclusive lines total taxable + tax. Any discount is already
                                // inside taxableValue, except under "On Value", where it is taken off the
                                // total. Other lines total gross - discount + tax.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                    {
                                        // Example: taxableValue 1000 and taxAmount 50 give 1050,
                                        // and subvalue1 becomes 1050.00.
                                        this.value = taxableValue + taxAmount;
                                        // subvalue1 keeps the line total as text with two
                                        // decimals. netAmount is later parsed back from this text.
                                        this.subvalue1 = this.value.ToString("0.00");
                                    }
                                    else
                                    {
                                        // Example under On Value: 1000 + 50 - 145 = 905. Under the
                                        // other taxon values the discount is already out of
                                        // taxableValue, so 900 + 45 = 945.
                                        this.value = this.taxon == "On Value" ? taxableValue + taxAmount - discountAmount : taxableValue + taxAmount;
                                        this.subvalue1 = this.value.ToString("0.00");
                                    }
                                }
                                else
                                {
                                    // Example for an Extra line on discounted value: 1000 - 145 +
                                    // 42.75 = 897.75.
                                    this.value = grossAmount - discountAmount + taxAmount;
                                    this.subvalue1 = this.value.ToString("0.00");
                                }
                                double netAmount = 0.0;
                                if (this.stax == "Inclusive")
                                {
                                    // Each arm of this block only sets the field values to the two
                                    // fraction digits of the line total, such as 75 for 897.75.
                                    // netAmount below comes from subvalue1, whichever arm runs.
                                    if (this.vat == 0.0 || this.vat == 0.0 || this.vat == 0.0)
                                    {
                                        string[] array12 = this.value.ToString("0.00").Split(new char[]
                                        {
                                    '.'
                                        });
                                        this.values = Convert.ToDouble(array12[1]);
                                    }
                                    else if (Convert.ToDouble(this.txtRate.Text.Trim()) == 0.0)
                                    {
                                        string[] array13 = this.value.ToString("0.00").Split(new char[]
                                        {
                                    '.'
                                        });
                                        this.values = Convert.ToDouble(array13[1]);
                                    }
                                    else if (this.taxenbl == "True")
                                    {
                                        string[] array14 = this.value.ToString("0.00").Split(new char[]
                                        {
                                    '.'
                                        });
                                        this.values = Convert.ToDouble(array14[1]);
                                    }
                                    else
                                    {
                                        string[] array15 = this.value.ToString().Split(new char[]
                                        {
                                    '.'
                                        });
                                        bool flag3 = this.value.ToString().Split(new char[]
                                        {
                                    '.'
                                        }).Length == 0;
                                        if (flag3)
                                        {
                                            this.values = Convert.ToDouble(array15[1]);
                                        }
                                        else
                                        {
                                            array15 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array15[1]);
                                        }
                                    }
                                }
                                else if (this.vat == 0.0 || this.vat == 0.0 || this.vat == 0.0)
                                {
                                    string[] array16 = this.value.ToString("0.00").Split(new char[]
                                    {
                                '.'
                                    });
                                    this.values = Convert.ToDouble(array16[1]);
                                }
                                else
                                {
                                    string[] array17 = this.value.ToString("0.00").Split(new char[]
                                    {
                                '.'
                                    });
                                    this.values = Convert.ToDouble(array17[1]);
                                }
                                // Parsing subvalue1 gives the line total rounded to two places.
                                // txtNAmount shows it only until the refund totals below replace
                                // it with the sum of column 7.
                                netAmount = Convert.ToDouble(this.subvalue1);
                                this.txtNAmount.Text = netAmount.ToString("0.00");
                                // Structaxtype sets what column 30 of the refund row will hold:
                                // 0.00 for a taxable item and the taxable value for a non-taxable
                                // one.
                                if (this.Structaxtype.Equals("T-Taxable"))
                                {
                                    this.nontax = "0.00";
                                }
                                if (this.Structaxtype.Equals("N-NonTaxable"))
                                {
                                    // For a non-taxable item the whole taxable value is moved into
                                    // nontax and taxableValue becomes 0. Column 18 then shows 0 and column
                                    // 30 carries the amount.
                                    this.nontax = taxableValue.ToString("0.00");
                                    taxableValue = 0.0;
                                }
                                // refundRow is the row matched by code earlier. Its code and
                                // description already equal the trimmed text boxes, since the
                                // update branch is only entered on that match.
                                this.dataGridView2[1, refundRow].Value = this.txtCode.Text.Trim();
                                this.dataGridView2[2, refundRow].Value = this.txtDescription.Text.Trim();

                                // Column 3 shows a unit rate. An inclusive line shows the taxable
                                // value per unit, rounded to a whole number, unless taxenbl is
                                // True or the item is non-taxable; every other line shows the
                                // typed rate. Only discount1 is tested, so a discount held in
                                // discount3 alone counts as no discount here.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.discount1 == 0)
                                    {
                                        if (taxenbl == "True")
                                        {
                                            this.dataGridView2[3, refundRow].Value = this.txtRate.Text.Trim();
                                        }
                                        else if (this.Structaxtype == "N-NonTaxable")
                                        {
                                            this.dataGridView2[3, refundRow].Value = this.txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            // Math.Round with no digit count rounds halves to
                                            // even. Example: 1000 / 10 = 100 stays 100, 1005 / 10
                                            // = 100.5 becomes 100, and 1015 / 10 = 101.5 becomes
                                            // 102.
                                            this.dataGridView2[3, refundRow].Value = (Math.Round(taxableValue / Convert.ToDouble(refundQty)));
                                        }
                                    }
                                    else if (this.Structaxtype == "N-NonTaxable")
                                    {
                                        this.dataGridView2[3, refundRow].Value = this.txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        this.dataGridView2[3, refundRow].Value = (Math.Round(taxableValue / Convert.ToDouble(refundQty)));
                                    }
                                }
                                else
                                {
                                    this.dataGridView2[3, refundRow].Value = this.txtRate.Text.Trim();
                                }

                                this.dataGridView2[4, refundRow].Value = this.actqty;
                                // The new refund total is stored as a double and replaces the old
                                // quantity. The next add reads it back from this column as
                                // listedRefundQty.
                                this.dataGridView2[5, refundRow].Value = refundQty;

                                // Column 6 makes the same inclusive choice as column 3, but as an
                                // amount rounded to two places. It holds the gross when taxenbl is
                                // True or the item is non-taxable and the taxable value otherwise,
                                // and an Extra line always holds the gross.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.discount1 == 0)
                                    {
                                        if (taxenbl == "True")
                                        {
                                            this.dataGridView2[6, refundRow].Value = (Math.Round(grossAmount, 2));
                                        }
                                        else if (this.Structaxtype == "N-NonTaxable")
                                        {
                                            this.dataGridView2[6, refundRow].Value = (Math.Round(grossAmount, 2));
                                        }
                                        else
                                        {
                                            // A non-taxable item takes the gross arm above, so
                                            // this arm never receives the taxableValue that was
                                            // set to 0 for such items.
                                            this.dataGridView2[6, refundRow].Value = (Math.Round(taxableValue, 2));
                                        }
                                    }
                                    else if (this.Structaxtype == "N-NonTaxable")
                                    {
                                        this.dataGridView2[6, refundRow].Value = (Math.Round(grossAmount, 2));
                                    }
                                    else
                                    {
                                        this.dataGridView2[6, refundRow].Value = (Math.Round(taxableValue, 2));
                                    }
                                }
                                else
                                {
                                    this.dataGridView2[6, refundRow].Value = (Math.Round(grossAmount, 2));
                                }

                                // Column 7 holds the line total as two-decimal text, and the sum
                                // of this column becomes txtNAmount.
                                this.dataGridView2[7, refundRow].Value = Convert.ToDouble(netAmount).ToString("0.00");
                                // The percentages are stored as the text of the parsed doubles, so
                                // a cell that held 10.0 comes back as 10.
                                this.dataGridView2[14, refundRow].Value = this.discpercentage.ToString();
                                this.dataGridView2[15, refundRow].Value = this.vatpercentage.ToString();
                                // Column 16 is the chained discount discountAmount. Column 17 is the tax
                                // after taxtype rounding, cut to two places.
                                this.dataGridView2[16, refundRow].Value = discountAmount.ToString("0.00");
                                this.dataGridView2[17, refundRow].Value = (Math.Round(taxAmount, 2));
                                // An inclusive line with zero vat shows no taxable value. Any
                                // other line keeps taxableValue, which is already 0 when the item is
                                // non-taxable.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.vat == 0.0 || this.vat == 0.0 || this.vat == 0.0)
                                    {
                                        this.dataGridView2[18, refundRow].Value = "0.00";
                                    }
                                    else
                                    {
                                        /// Code getting 2 decimal conversion
                                        if (this.discount1 == 0)
                                        {
                                            this.dataGridView2[18, refundRow].Value = (Math.Round(taxableValue, 2));
                                        }
                                        else
                                        {
                                            this.dataGridView2[18, refundRow].Value = (Math.Round(taxableValue, 2));
                                        }

                                    }
                                }
                                else
                                {
                                    this.dataGridView2[18, refundRow].Value = (Math.Round(taxableValue, 2));
                                }
                                // taxcode comes from the original line found earlier.
                                this.dataGridView2[20, refundRow].Value = this.taxcode;
                                // Both branches end with Billed in column 28. Here it is written
                                // as text, and in the new-row branch it is copied from the
                                // original line, which only matched when it held Billed.
                                this.dataGridView2[28, refundRow].Value = "Billed";
                                // billRow still points at the original line found by code. Columns 29,
                                // 32 and 37 carry that line's values over unchanged.
                                this.dataGridView2[29, refundRow].Value = this.dataGridView1[29, billRow].Value.ToString();
                                // nontax holds the value set for this refund line by the
                                // Structaxtype tests above.
                                this.dataGridView2[30, refundRow].Value = this.nontax;
                                this.dataGridView2[31, refundRow].Value = "";
                                this.dataGridView2[32, refundRow].Value = this.dataGridView1[32, billRow].Value.ToString();
                                // Columns 33 to 36 carry real rates and amounts only under On Tax.
                                // Any other taxon writes NT and 0.00, so calVAT1 and calVAT2
                                // values left from earlier adds never reach the row.
                                if (this.taxon == "On Tax")
                                {
                                    this.dataGridView2[33, refundRow].Value = this.vat1.ToString();
                                    // calVAT1 and calVAT2 are written rounded to two places, while
                                    // the fields themselves keep the unrounded figures.
                                    this.dataGridView2[34, refundRow].Value = (Math.Round(this.calVAT1, 2));
                                    this.dataGridView2[35, refundRow].Value = this.vat2.ToString();
                                    this.dataGridView2[36, refundRow].Value = (Math.Round(this.calVAT2, 2));
                                }
                                else
                                {
                                    this.dataGridView2[33, refundRow].Value = "NT";
                                    this.dataGridView2[34, refundRow].Value = "0.00";
                                    this.dataGridView2[35, refundRow].Value = "NT";
                                    this.dataGridView2[36, refundRow].Value = "0.00";
                                }
                                this.dataGridView2[37, refundRow].Value = dataGridView1[37, billRow].Value.ToString();
                                // group was read from column 38 of the original line.
                                this.dataGridView2[38, refundRow].Value = this.group;

                                // The original line is rebuilt for the quantity billQtyLeft that stays on
                                // it. This uses the bill rate, the stored discount as one
                                // percentage and the stored tax as an extra percentage, whatever
                                // stax, taxon and cumtype say. Example: 4 × 105 = 420.
                                double lineValue = billQtyLeft * this.rate;
                                // discpercentage is used here as one percentage, even when it was
                                // split into two chained parts for the refund line. Continuing the
                                // 420 example at 10%: discount 42, net 378, tax at 5% of 18.90,
                                // total 396.90.
                                double discAmount = lineValue * this.discpercentage / 100.0;
                                double netValue = lineValue - discAmount;
                                double vatAmount = netValue * this.vatpercentage / 100.0;
                                double lineTotal = netValue + vatAmount;
                                // A zero tax moves the net into nontax and sets column 18 to zero.
                                // Example: 378 at vatpercentage 0 puts 378.00 in column 30 and
                                // 0.00 in column 18.
                                if (vatAmount == 0.0)
                                {
                                    this.nontax = netValue.ToString("0.00");
                                    netValue = 0.0;
                                }
                                else
                                {
                                    // The refund row's column 30 was written above, so reusing
                                    // nontax here changes only the original line.
                                    this.nontax = "0.00";
                                }
                                // The remaining quantity replaces column 5, so the next add reads
                                // it as quan. A second refund of the same item therefore works
                                // from what is left, not from the quantity first billed.
                                this.dataGridView1[5, billRow].Value = billQtyLeft.ToString();
                                // Columns 6, 7, 16, 17 and 18 of the original line get the new
                                // line value, total, discount, tax and net value as two-decimal
                                // text. These are the same columns the original-bill totals below
                                // add up.
                                this.dataGridView1[6, billRow].Value = lineValue.ToString("0.00");
                                this.dataGridView1[7, billRow].Value = lineTotal.ToString("0.00");
                                this.dataGridView1[16, billRow].Value = discAmount.ToString("0.00");
                                this.dataGridView1[17, billRow].Value = vatAmount.ToString("0.00");
                                this.dataGridView1[18, billRow].Value = netValue.ToString("0.00");
                                this.dataGridView1[30, billRow].Value = this.nontax;
                                // Clearing the inputs and resetting the quantity to 1 prepares the
                                // form for the next item, and focus moves to the save button.
                                this.txtCode.Text = "";
                                this.txtDescription.Text = "";
                                this.txtRate.Text = "";
                                this.numericUpDown3.Value = 1m;
                                this.btnSave.Focus();
                                // Each refund total is rebuilt from every row of the refund grid
                                // rather than adjusted by this line, so an updated row replaces
                                // its old figures. A null cell in a summed column makes ToString
                                // throw, ending in the generic catch after both grids have already
                                // been changed.
                                double refundSubTotal = 0.0;
                                for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
                                {
                                    refundSubTotal += Convert.ToDouble(this.dataGridView2.Rows[i].Cells[6].Value.ToString());
                                }
                                // The format puts a literal minus in front of the positive sum. A
                                // refund subtotal of 1000 shows as -1000.00, while the figures in
                                // the grid stay positive.
                                this.txtSTotal.Text = refundSubTotal.ToString("-0.00");

                                double refundDiscountTotal = 0.0;
                                for (int j = 0; j < this.dataGridView2.Rows.Count; j++)
                                {
                                    refundDiscountTotal += Convert.ToDouble(this.dataGridView2.Rows[j].Cells[16].Value.ToString());
                                }
                                // The discount, taxable and tax totals are shown without the minus
                                // prefix.
                                this.txtDiscount.Text = refundDiscountTotal.ToString("0.00");

                                double refundTaxableTotal = 0.0;
                                for (int k = 0; k < this.dataGridView2.Rows.Count; k++)
                                {
                                    refundTaxableTotal += Convert.ToDouble(this.dataGridView2.Rows[k].Cells[18].Value.ToString());
                                }
                                // txttaxamt adds up column 18, the taxable value, not the tax. The
                                // tax total from column 17 goes to txtVAT.
                                this.txttaxamt.Text = refundTaxableTotal.ToString("0.00");

                                double refundVatTotal = 0.0;
                                for (int l = 0; l < this.dataGridView2.Rows.Count; l++)
                                {
                                    refundVatTotal += Convert.ToDouble(this.dataGridView2.Rows[l].Cells[17].Value.ToString());
                                }
                                this.txtVAT.Text = refundVatTotal.ToString("0.00");

                                double refundNetTotal = 0.0;
                                for (int m = 0; m < this.dataGridView2.Rows.Count; m++)
                                {
                                    refundNetTotal += Convert.ToDouble(this.dataGridView2.Rows[m].Cells[7].Value.ToString());
                                }
                                // This replaces the single line total shown earlier with the sum
                                // of column 7, again with the minus prefix.
                                this.txtNAmount.Text = refundNetTotal.ToString("-0.00");

                                double refundNonTaxTotal = 0.0;
                                for (int n = 0; n < this.dataGridView2.Rows.Count; n++)
                                {
                                    refundNonTaxTotal += Convert.ToDouble(this.dataGridView2.Rows[n].Cells[30].Value.ToString());
                                }
                                // nonTaxAmt keeps the refund list's non-taxable total as text in a
                                // field. No text box shows it in this method.
                                this.nonTaxAmt = refundNonTaxTotal.ToString("0.00");

                                // Ostotal, Odiscount, Ototaxamt, Otovat, Onetamount and ononTaxAmt
                                // add up the same columns over the original bill grid after its
                                // line was rebuilt, so they give the bill's figures with the
                                // refunded quantity taken out. They are fields, and this method
                                // does not display them.
                                this.Ostotal = 0.0;
                                for (int num22 = 0; num22 < this.dataGridView1.Rows.Count; num22++)
                                {
                                    this.Ostotal += Convert.ToDouble(this.dataGridView1.Rows[num22].Cells[6].Value.ToString());
                                }

                                this.Odiscount = 0.0;
                                for (int num23 = 0; num23 < this.dataGridView1.Rows.Count; num23++)
                                {
                                    this.Odiscount += Convert.ToDouble(this.dataGridView1.Rows[num23].Cells[16].Value.ToString());
                                }

                                this.Ototaxamt = 0.0;
                                for (int num24 = 0; num24 < this.dataGridView1.Rows.Count; num24++)
                                {
                                    this.Ototaxamt += Convert.ToDouble(this.dataGridView1.Rows[num24].Cells[18].Value.ToString());
                                }

                                this.Otovat = 0.0;
                                for (int num25 = 0; num25 < this.dataGridView1.Rows.Count; num25++)
                                {
                                    this.Otovat += Convert.ToDouble(this.dataGridView1.Rows[num25].Cells[17].Value.ToString());
                                }

                                this.Onetamount = 0.0;
                                for (int num26 = 0; num26 < this.dataGridView1.Rows.Count; num26++)
                                {
                                    this.Onetamount += Convert.ToDouble(this.dataGridView1.Rows[num26].Cells[7].Value.ToString());
                                }

                                this.ononTaxAmt = 0.0;
                                for (int num27 = 0; num27 < this.dataGridView1.Rows.Count; num27++)
                                {
                                    this.ononTaxAmt += Convert.ToDouble(this.dataGridView1.Rows[num27].Cells[30].Value.ToString());
                                }
                                // Convert.ToInt32 turns a null cell into 0. Any other value must
                                // be an integer or numeric text, or this line throws. Example:
                                // serial numbers 1, 2 and 3 give 4 for txtSNo, which the new-row
                                // branch writes into column 0 of the next row.
                                int lastSerialNo = Enumerable.Max<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dataGridView2.Rows), (DataGridViewRow r) => Convert.ToInt32(r.Cells[0].Value));
                                lastSerialNo++;
                                this.txtSNo.Text = lastSerialNo.ToString();
                                // Clearing the selection leaves no refund row highlighted after
                                // the change.
                                this.dataGridView2.ClearSelection();
                            }
                            else
                            {
                                // New-row branch. No refund row matched both the code and the
                                // description. billQtyLeftForNewRow is what stays on the original line. For an
                                // item not yet in the refund list this equals billQtyLeft.
                                double billQtyLeftForNewRow = this.quan - Convert.ToDouble(this.numericUpDown3.Value);
                                // Rows.Add appends one empty row, and index takes the last
                                // position in Rows, which this code treats as that new row. Every
                                // cell written below uses this index.
                                this.dataGridView2.Rows.Add();
                                int index = this.dataGridView2.Rows.Count - 1;

                                /// get the refund qty
                                this.refundqty = Convert.ToDouble(this.numericUpDown3.Value);

                                // The gross again starts from the typed rate. Example: rate 105
                                // and a quantity of 2 give 210, the figure used in the examples of
                                // this branch.
                                double grossAmount = Convert.ToDouble(this.txtRate.Text.Trim()) * Convert.ToDouble(this.numericUpDown3.Value);
                                bool discPercentageEmpty = string.IsNullOrEmpty(this.discpercentage.ToString());
                                if (discPercentageEmpty)
                                {
                                    this.discount1 = 0.0;
                                    this.discount3 = 0.0;
                                }
                                else if (this.discpercentage.ToString().Contains("+"))
                                {
                                    this.discount1 = Convert.ToDouble(this.discpercentage.ToString().Substring(0, this.discpercentage.ToString().IndexOf('+')));
                                    this.discount3 = Convert.ToDouble(this.discpercentage.ToString().Substring(this.discpercentage.ToString().IndexOf('+') + 1));
                                    if (string.IsNullOrEmpty(this.discount3.ToString()))
                                    {
                                        this.discount3 = 0;
                                    }
                                    else
                                    {
                                        this.discount3 = Convert.ToDouble(this.discpercentage.ToString().Substring(this.discpercentage.ToString().IndexOf('+') + 1));
                                    }
                                }
                                else
                                {
                                    // As in the update branch, a plain discount becomes discount1
                                    // alone. Example: 10 on 210 gives a discount of 21.
                                    this.discount1 = Convert.ToDouble(this.discpercentage.ToString());
                                    this.discount3 = 0.0;
                                }
                                double discountAmount = 0.0;
                                // Chained discounts apply the second percentage to what the first
                                // leaves. Example: 10 then 5 on 210 gives 21, then 189 × 5 / 100 =
                                // 9.45, so discountAmount is 30.45.
                                this.caldiscount1 = Convert.ToDouble(grossAmount * this.discount1 / 100.0);
                                this.caldiscount2 = Convert.ToDouble(grossAmount - this.caldiscount1);
                                discountAmount = Convert.ToDouble(this.caldiscount2 * this.discount3 / 100.0) + this.caldiscount1;
                                // Both start at 0 and stay 0 on any path that assigns neither of
                                // them, and such a line is then totalled without tax.
                                double taxableValue = 0.0;
                                double taxAmount = 0.0;
                                // Same tax branches as the update branch, working on this branch's
                                // own grossAmount, discountAmount, taxableValue and taxAmount.
                                if (this.cumtype == "Percentage")
                                {
                                    if (this.taxon == "On Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            // Example: an Extra gross of 210 at vat 5 gives 10.50
                                            // tax, left unrounded.
                                            taxableValue = grossAmount;
                                            taxAmount = grossAmount * this.vat / 100.0;
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                            {
                                                // Example: bill rate 105 × 2 = 210 inclusive at vat
                                                // 5 gives 200 taxable and 10 tax.
                                                grossAmount = Convert.ToDouble(this.rate * this.refundqty);
                                                taxableValue = Convert.ToDouble(this.rate * this.refundqty) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            else
                                            {
                                                // With a discount, grossAmount keeps the typed rate
                                                // while the base is the whole inclusive bill amount.
                                                taxableValue = Convert.ToDouble(this.rate * this.refundqty) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            this.value = taxAmount;
                                            // Example: a tax of 10.46 gives values 46. With
                                            // roundtax 50, Low and Both floor it to 10 and High
                                            // keeps 10.46.
                                            string[] array18 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array18[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                // For that example round becomes 0.46, and it is
                                                // added to round1.
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else
                                            {
                                                taxAmount = this.value;
                                            }
                                        }
                                    }
                                    if (this.taxon == "On Discounted Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            // Example: 210 - 30.45 = 179.55 at vat 5 gives 8.9775,
                                            // formatted as 8.98, so values is 98.
                                            taxableValue = grossAmount - discountAmount;
                                            this.value = taxableValue * this.vat / 100.0;
                                            string[] array19 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array19[1]);
                                            // With roundtax 50, a fraction of 98 means Low keeps
                                            // 8.9775, while Both and High raise it to 9.
                                            if (this.taxtype == "Low")
                                            {
                                                if (this.values < this.roundtax)
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                if (this.values < this.roundtax)
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                if (this.values >= this.roundtax)
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                }
                                            }
                                            else
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                            {
                                                // Example: 210 inclusive at vat 5 gives 200 taxable
                                                // and 10 tax, with grossAmount reset to the bill
                                                // amount.
                                                grossAmount = Convert.ToDouble(this.rate * this.refundqty);
                                                taxableValue = Convert.ToDouble(this.rate * this.refundqty) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            else
                                            {
                                                // Example: a bill amount of 210 less a discount of
                                                // 21 gives 189, so taxableValue is 180 and taxAmount
                                                // is 9.
                                                taxableValue = Convert.ToDouble(Convert.ToDouble(this.rate * this.refundqty) - discountAmount) / (100.0 + this.vat) * 100.0;
                                                taxAmount = taxableValue * this.vat / 100.0;
                                            }
                                            // The backed-out tax is then rounded by taxtype on its
                                            // two fraction digits, as in the On Value arm.
                                            this.value = taxAmount;
                                            string[] array20 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array20[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = Convert.ToDouble("." + this.values.ToString());
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.value);
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                            else
                                            {
                                                taxAmount = this.value;
                                            }
                                        }
                                    }
                                    if (this.taxon == "On Tax")
                                    {
                                        // On Tax works here as in the update branch, with the
                                        // field refundqty giving the bill amount.
                                        if (this.taxon1 == "On Value")
                                        {
                                            if (this.stax == "Extra")
                                            {
                                                // Example: gross 210 with vat 5 and vat1 2 gives
                                                // 10.50 and 4.20, both unrounded.
                                                taxableValue = grossAmount;
                                                taxAmount = grossAmount * this.vat / 100.0;
                                                this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                            }
                                            if (this.stax == "Inclusive")
                                            {
                                                // Both arms give the same figures. Example: 210
                                                // inclusive at vat 5 and vat1 2 gives 200 taxable,
                                                // 10 tax and calVAT1 4.
                                                if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                                {
                                                    taxableValue = Convert.ToDouble(this.rate * this.refundqty) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                else
                                                {
                                                    taxableValue = Convert.ToDouble(this.rate * this.refundqty) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                // calVAT1 is left as computed, while value carries
                                                // taxAmount into the taxtype rounding.
                                                this.value = taxAmount;
                                                string[] array21 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array21[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                        }
                                        if (this.taxon1 == "On Discounted Value")
                                        {
                                            if (this.stax == "Extra")
                                            {
                                                // Example: 179.55 at vat 5 and vat1 2 gives 8.9775
                                                // and 3.591. Only the first goes through the
                                                // rounding below.
                                                taxableValue = grossAmount - discountAmount;
                                                this.value = taxableValue * this.vat / 100.0;
                                                this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                string[] array22 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array22[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = taxableValue * this.vat / 100.0;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Floor(taxableValue * this.vat / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = Math.Ceiling(taxableValue * this.vat / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round = this.values;
                                                        this.round1 += this.round;
                                                        taxAmount = taxableValue * this.vat / 100.0;
                                                    }
                                                }
                                                else
                                                {
                                                    this.round = this.values;
                                                    this.round1 += this.round;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                }
                                            }
                                            if (this.stax == "Inclusive")
                                            {
                                                if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                                {
                                                    taxableValue = Convert.ToDouble(this.rate * this.refundqty) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                else
                                                {
                                                    // Example: 210 - 21 = 189 gives 180 taxable, 9 tax
                                                    // and, at vat1 2, calVAT1 3.60.
                                                    taxableValue = Convert.ToDouble(Convert.ToDouble(this.rate * this.refundqty) - discountAmount) / (100.0 + this.vat) * 100.0;
                                                    taxAmount = taxableValue * this.vat / 100.0;
                                                    this.calVAT1 = taxableValue * this.vat1 / 100.0;
                                                }
                                                this.value = taxAmount;
                                                string[] array23 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array23[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        taxAmount = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round = Convert.ToDouble("." + this.values.ToString());
                                                    this.round1 += this.round;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        taxAmount = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        taxAmount = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    taxAmount = this.value;
                                                }
                                            }
                                        }
                                        // calVAT2 follows the same taxod rule as in the update
                                        // branch and again uses the taxableValue left by the
                                        // taxon1 arms.
                                        if (this.taxod == "Y")
                                        {
                                            if (this.stax1 == "Extra")
                                            {
                                                // Example: taxableValue 180 at vat2 1.25 gives 2.25,
                                                // so values is 25. With roundtax 50, Low and Both
                                                // floor it to 2 and High keeps 2.25.
                                                this.value = taxableValue * this.vat2 / 100.0;
                                                string[] array24 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array24[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        // round2 and round3 track this tier separately from
                                                        // round and round1.
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Floor(taxableValue * this.vat2 / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Floor(taxableValue * this.vat2 / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Ceiling(taxableValue * this.vat2 / 100.0);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = Math.Ceiling(taxableValue * this.vat2 / 100.0);
                                                    }
                                                    else
                                                    {
                                                        this.round2 = this.values;
                                                        this.round3 += this.round2;
                                                        this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                    }
                                                }
                                                else
                                                {
                                                    this.round2 = this.values;
                                                    this.round3 += this.round2;
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                            }
                                            // Both arms use taxableValue × vat2, whatever
                                            // discount1 holds, and the result is then rounded by
                                            // taxtype.
                                            if (this.stax1 == "Inclusive")
                                            {
                                                if (this.discount1 == 0.0)
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                else
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                // round2 is stored in fraction form here, 0.25 in
                                                // the example above, and is added to round3.
                                                this.value = this.calVAT2;
                                                string[] array25 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array25[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    this.calVAT2 = this.value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without taxod Y the Extra second tier stays
                                            // unrounded, while the Inclusive one below is still
                                            // rounded.
                                            if (this.stax1 == "Extra")
                                            {
                                                this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                            }
                                            if (this.stax1 == "Inclusive")
                                            {
                                                if (this.discount1 == 0.0)
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                else
                                                {
                                                    this.calVAT2 = taxableValue * this.vat2 / 100.0;
                                                }
                                                this.value = this.calVAT2;
                                                string[] array26 = this.value.ToString("0.00").Split(new char[]
                                                {
                                            '.'
                                                });
                                                this.values = Convert.ToDouble(array26[1]);
                                                if (this.taxtype == "Low")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else if (this.taxtype == "Both")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values < this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Floor(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                }
                                                else if (this.taxtype == "High")
                                                {
                                                    this.round2 = Convert.ToDouble("." + this.values.ToString());
                                                    this.round3 += this.round2;
                                                    if (this.values >= this.roundtax)
                                                    {
                                                        this.calVAT2 = Math.Ceiling(this.value);
                                                    }
                                                    else
                                                    {
                                                        this.calVAT2 = this.value;
                                                    }
                                                }
                                                else
                                                {
                                                    this.calVAT2 = this.value;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (this.cumtype == "Amount")
                                {
                                    if (this.taxon == "On Value")
                                    {
                                        // Example: a flat vat of 10 on an inclusive gross of 210
                                        // gives taxableValue 200. With Extra the gross of 210
                                        // stays the base, and the tax is 10, unrounded.
                                        taxableValue = this.stax == "Inclusive" ? grossAmount - this.vat : grossAmount;
                                        taxAmount = this.vat;
                                    }
                                    if (this.taxon == "On Discounted Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            // Example: 210 - 21 = 189 taxable with a flat vat of
                                            // 10.75 gives values 75. With roundtax 50, Low keeps
                                            // 10.75 and Both and High give 11.
                                            taxableValue = grossAmount - discountAmount;
                                            string[] array27 = this.vat.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array27[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                taxAmount = this.vat;
                                            }
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                            {
                                                // Example: a bill amount of 210 less a flat 10 gives
                                                // 200 taxable.
                                                grossAmount = Convert.ToDouble(this.rate * this.refundqty);
                                                taxableValue = Convert.ToDouble(this.rate * this.refundqty) - this.vat;
                                                taxAmount = this.vat;
                                            }
                                            else
                                            {
                                                // With a discount, the flat tax is removed first and
                                                // discountAmount after it. Example: 1050 - 50 - 152.25 =
                                                // 847.75.
                                                grossAmount = Convert.ToDouble(this.rate * this.refundqty) - this.vat;
                                                taxableValue = grossAmount - discountAmount;
                                                taxAmount = this.vat;
                                            }
                                            // The flat vat is then rounded by its own fraction.
                                            // This changes taxAmount but not the taxableValue
                                            // already worked out from the unrounded vat.
                                            string[] array28 = this.vat.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array28[1]);
                                            if (this.taxtype == "Low")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else if (this.taxtype == "Both")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values < this.roundtax)
                                                {
                                                    taxAmount = Math.Floor(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                            }
                                            else if (this.taxtype == "High")
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                if (this.values >= this.roundtax)
                                                {
                                                    taxAmount = Math.Ceiling(this.vat);
                                                }
                                                else
                                                {
                                                    taxAmount = this.vat;
                                                }
                                            }
                                            else
                                            {
                                                this.round = this.values;
                                                this.round1 += this.round;
                                                taxAmount = this.vat;
                                            }
                                        }
                                    }
                                }
                                // Line total, by the same rule as the update branch: taxable + tax
                                // for inclusive lines, less the discount under "On Value", and
                                // gross - discount + tax otherwise.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.discount1 == 0.0 && this.discount3 == 0.0)
                                    {
                                        // Example: 200 + 10 = 210.
                                        this.value = taxableValue + taxAmount;
                                        this.subvalue1 = this.value.ToString("0.00");
                                    }
                                    else
                                    {
                                        // Example under On Value: taxable 200, tax 10 and discount
                                        // 21 give 189.
                                        this.value = this.taxon == "On Value" ? taxableValue + taxAmount - discountAmount : taxableValue + taxAmount;
                                        this.subvalue1 = this.value.ToString("0.00");
                                    }
                                }
                                else
                                {
                                    // Example for an Extra line on discounted value with a plain
                                    // 10% discount: 210 - 21 + 9.45 = 198.45.
                                    this.value = grossAmount - discountAmount + taxAmount;
                                    this.subvalue1 = this.value.ToString("0.00");
                                }
                                // netAmount is the line total cut to two decimals by going through
                                // subvalue1.
                                double netAmount = 0.0;

                                if (this.stax == "Inclusive")
                                {
                                    // As in the update branch, each arm below only sets values to
                                    // the two fraction digits of the line total, such as 45 for
                                    // 198.45.
                                    if (this.vat == 0.0 || this.vat == 0.0 || this.vat == 0.0)
                                    {
                                        string[] array29 = this.value.ToString("0.00").Split(new char[]
                                        {
                                    '.'
                                        });
                                        this.values = Convert.ToDouble(array29[1]);
                                    }
                                    else if (Convert.ToDouble(this.txtRate.Text.Trim()) == 0.0)
                                    {
                                        string[] array30 = this.value.ToString("0.00").Split(new char[]
                                        {
                                    '.'
                                        });
                                        this.values = Convert.ToDouble(array30[1]);
                                    }
                                    else if (taxenbl == "True")
                                    {
                                        string[] array30 = this.value.ToString("0.00").Split(new char[]
                                        {
                                    '.'
                                        });
                                        this.values = Convert.ToDouble(array30[1]);
                                    }
                                    else
                                    {
                                        string[] array31 = this.value.ToString().Split(new char[]
                                        {
                                    '.'
                                        });
                                        bool flag5 = this.value.ToString().Split(new char[]
                                        {
                                    '.'
                                        }).Length == 0;
                                        if (flag5)
                                        {
                                            this.values = Convert.ToDouble(array31[1]);
                                        }
                                        else
                                        {
                                            array31 = this.value.ToString("0.00").Split(new char[]
                                            {
                                        '.'
                                            });
                                            this.values = Convert.ToDouble(array31[1]);
                                        }
                                    }
                                }
                                else if (this.vat == 0.0 || this.vat == 0.0 || this.vat == 0.0)
                                {
                                    string[] array32 = this.value.ToString("0.00").Split(new char[]
                                    {
                                '.'
                                    });
                                    this.values = Convert.ToDouble(array32[1]);
                                }
                                else
                                {
                                    string[] array33 = this.value.ToString("0.00").Split(new char[]
                                    {
                                '.'
                                    });
                                    this.values = Convert.ToDouble(array33[1]);
                                }
                                // netAmount, the parsed two-decimal total, shows in txtNAmount
                                // until the refund totals replace it.
                                netAmount = Convert.ToDouble(this.subvalue1);
                                this.txtNAmount.Text = netAmount.ToString("0.00");
                                // A taxable item gets 0.00 for column 30.
                                if (this.Structaxtype.Equals("T-Taxable"))
                                {
                                    this.nontax = "0.00";
                                }
                                // A non-taxable item moves its taxable value into nontax and
                                // zeroes taxableValue before the columns are filled.
                                if (this.Structaxtype.Equals("N-NonTaxable"))
                                {
                                    this.nontax = taxableValue.ToString("0.00");
                                    taxableValue = 0.0;
                                }
                                // The serial comes from txtSNo, which the previous add set to the
                                // highest serial in the refund grid plus one.
                                this.dataGridView2[0, index].Value = this.txtSNo.Text.Trim();
                                // Code and description are written as trimmed text, and the next
                                // add matches this row by these exact strings.
                                this.dataGridView2[1, index].Value = this.txtCode.Text.Trim();
                                this.dataGridView2[2, index].Value = this.txtDescription.Text.Trim();
                                // Column 3 follows the same choice as in the update branch, but
                                // divides by the entered quantity read again from numericUpDown3.
                                // Example: 200 taxable over 2 gives 100.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.discount1 == 0)
                                    {
                                        if (taxenbl == "True")
                                        {
                                            this.dataGridView2[3, index].Value = this.txtRate.Text.Trim();
                                        }
                                        else if (this.Structaxtype == "N-NonTaxable")
                                        {
                                            this.dataGridView2[3, index].Value = this.txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            this.dataGridView2[3, index].Value = (Math.Round(taxableValue / Convert.ToDouble(this.numericUpDown3.Value)));
                                        }
                                    }
                                    else if (this.Structaxtype == "N-NonTaxable")
                                    {
                                        this.dataGridView2[3, index].Value = this.txtRate.Text.Trim();
                                    }
                                    else
                                    {
                                        this.dataGridView2[3, index].Value = (Math.Round(taxableValue / Convert.ToDouble(this.numericUpDown3.Value)));
                                    }
                                }
                                else
                                {
                                    this.dataGridView2[3, index].Value = this.txtRate.Text.Trim();
                                }
                                // Column 4 is copied straight from the original line, the same
                                // cell the update branch reads into actqty.
                                this.dataGridView2[4, index].Value = this.dataGridView1[4, billRow].Value.ToString();
                                // The quantity is stored as the control's decimal value, while the
                                // update branch stores a double. The next add parses either one
                                // through ToString.
                                this.dataGridView2[5, index].Value = this.numericUpDown3.Value;
                                // Column 6 takes the gross or the taxable value by the same
                                // inclusive rule as in the update branch. Example: an inclusive
                                // taxable item with no discount and taxenbl not True gives 200 for
                                // the 210 example.
                                if (this.stax == "Inclusive")
                                {
                                    if (this.discount1 == 0)
                                    {
                                        if (taxenbl == "True")
                                        {
                                            this.dataGridView2[6, index].Value = (Math.Round(grossAmount, 2));
                                        }
                                        else if (this.Structaxtype == "N-NonTaxable")
                                        {
                                            this.dataGridView2[6, index].Value = (Math.Round(grossAmount, 2));
                                        }
                                        else
                                        {
                                            this.dataGridView2[6, index].Value = (Math.Round(taxableValue, 2));
                                        }
                                    }
                                    else if (this.Structaxtype == "N-NonTaxable")
                                    {
                                        this.dataGridView2[6, index].Value = (Math.Round(grossAmount, 2));
                                    }
                                    else
                                    {
                                        this.dataGridView2[6, index].Value = (Math.Round(taxableValue, 2));
                                    }
                                }
                                else
                                {
                                    this.dataGridView2[6, index].Value = (Math.Round(grossAmount, 2));
                                }

                                // Column 7 carries the two-decimal line total, for example 198.45
                                // for the Extra example.
                                this.dataGridView2[7, index].Value = Convert.ToDouble(netAmount).ToString("0.00");
                                this.dataGridView2[14, index].Value = this.discpercentage.ToString();
                                this.dataGridView2[15, index].Value = this.vatpercentage.ToString();
                                // Column 16 holds the chained discount as text, for example 30.45
                                // for 10 and then 5 on 210.
                                this.dataGridView2[16, index].Value = discountAmount.ToString("0.00");
                                // Column 17 holds the tax after taxtype rounding, stored as a
                                // double rounded to two places.
                                this.dataGridView2[17, index].Value = (Math.Round(taxAmount, 2));
                                if (this.stax == "Inclusive")
                                {
                                    if (this.vat == 0.0 || this.vat == 0.0 || this.vat == 0.0)
                                    {
                                        this.dataGridView2[18, index].Value = "0.00";
                                    }
                                    else
                                    {
                                        /// Code getting 2 decimal conversion
                                        if (this.discount1 == 0)
                                        {
                                            this.dataGridView2[18, index].Value = (Math.Round(taxableValue, 2));
                                        }
                                        else
                                        {
                                            this.dataGridView2[18, index].Value = (Math.Round(taxableValue, 2));
                                        }
                                    }
                                }
                                else
                                {
                                    this.dataGridView2[18, index].Value = (Math.Round(taxableValue, 2));
                                }
                                // taxcode comes from the original line found by code.
                                this.dataGridView2[20, index].Value = this.taxcode;
                                // Column 28 copies the original line's status, which is Billed for
                                // any line that matched.
                                this.dataGridView2[28, index].Value = this.dataGridView1[28, billRow].Value.ToString();
                                // Columns 29 and 32 are copied from the original line as text.
                                // Column 32 is the bill rate that the inclusive arithmetic used.
                                this.dataGridView2[29, index].Value = this.dataGridView1[29, billRow].Value.ToString();
                                // nontax here is the refund line's non-taxable share, set just
                                // above.
                                this.dataGridView2[30, index].Value = this.nontax;
                                this.dataGridView2[31, index].Value = "";
                                this.dataGridView2[32, index].Value = this.dataGridView1[32, billRow].Value.ToString();
                                // Columns 33 to 36 follow the same On Tax rule as in the update
                                // branch.
                                if (this.taxon == "On Tax")
                                {
                                    this.dataGridView2[33, index].Value = this.vat1.ToString();
                                    this.dataGridView2[34, index].Value = (Math.Round(this.calVAT1, 2));
                                    this.dataGridView2[35, index].Value = this.vat2.ToString();
                                    this.dataGridView2[36, index].Value = (Math.Round(this.calVAT2, 2));
                                }
                                else
                                {
                                    this.dataGridView2[33, index].Value = "NT";
                                    this.dataGridView2[34, index].Value = "0.00";
                                    this.dataGridView2[35, index].Value = "NT";
                                    this.dataGridView2[36, index].Value = "0.00";
                                }
                                // Columns 37 and 38 are copied from the original line, and column
                                // 38 is the same cell that was read into group earlier.
                                this.dataGridView2[37, index].Value = this.dataGridView1[37, billRow].Value.ToString();
                                this.dataGridView2[38, index].Value = this.dataGridView1[38, billRow].Value.ToString();
                                // The original line is rebuilt on billQtyLeftForNewRow by the same flat
                                // percentage rule as the update branch. Example: 3 × 105 = 315,
                                // less 31.50 discount gives 283.50, and 14.175 tax gives 297.675,
                                // shown as "297.68".
                                double lineValue = billQtyLeftForNewRow * this.rate;
                                // Example with nothing left: billQtyLeftForNewRow 0 gives a line
                                // value, discount, tax and total of 0, so the zero-tax test below
                                // sets column 30 of that line to 0.00.
                                double discAmount = lineValue * this.discpercentage / 100.0;
                                double netValue = lineValue - discAmount;
                                double vatAmount = netValue * this.vatpercentage / 100.0;
                                double lineTotal = netValue + vatAmount;
                                if (vatAmount == 0.0)
                                {
                                    this.nontax = netValue.ToString("0.00");
                                    netValue = 0.0;
                                }
                                else
                                {
                                    this.nontax = "0.00";
                                }
                                // Column 5 of the original line now holds what is left, which the
                                // next add reads as quan.
                                this.dataGridView1[5, billRow].Value = billQtyLeftForNewRow.ToString();
                                this.dataGridView1[6, billRow].Value = lineValue.ToString("0.00");
                                this.dataGridView1[7, billRow].Value = lineTotal.ToString("0.00");
                                this.dataGridView1[16, billRow].Value = discAmount.ToString("0.00");
                                this.dataGridView1[17, billRow].Value = vatAmount.ToString("0.00");
                                this.dataGridView1[18, billRow].Value = netValue.ToString("0.00");
                                this.dataGridView1[30, billRow].Value = this.nontax;
                                // The inputs are cleared and the quantity is reset to 1, as after
                                // an update.
                                this.txtCode.Text = "";
                                this.txtDescription.Text = "";
                                this.txtRate.Text = "";
                                this.numericUpDown3.Value = 1m;
                                this.btnSave.Focus();
                                // The refund totals are added up again over all rows, now
                                // including the row just appended.
                                double refundSubTotal = 0.0;
                                for (int num41 = 0; num41 < this.dataGridView2.Rows.Count; num41++)
                                {
                                    refundSubTotal += Convert.ToDouble(this.dataGridView2.Rows[num41].Cells[6].Value.ToString());
                                }
                                // The minus prefix marks the shown subtotal as a refund, so 210
                                // shows as -210.00.
                                this.txtSTotal.Text = refundSubTotal.ToString("-0.00");
                                double refundDiscountTotal = 0.0;
                                for (int num43 = 0; num43 < this.dataGridView2.Rows.Count; num43++)
                                {
                                    refundDiscountTotal += Convert.ToDouble(this.dataGridView2.Rows[num43].Cells[16].Value.ToString());
                                }
                                this.txtDiscount.Text = refundDiscountTotal.ToString("0.00");
                                double refundTaxableTotal = 0.0;
                                for (int num45 = 0; num45 < this.dataGridView2.Rows.Count; num45++)
                                {
                                    refundTaxableTotal += Convert.ToDouble(this.dataGridView2.Rows[num45].Cells[18].Value.ToString());
                                }
                                // txttaxamt gets the taxable-value total from column 18.
                                this.txttaxamt.Text = refundTaxableTotal.ToString("0.00");
                                double refundVatTotal = 0.0;
                                for (int num47 = 0; num47 < this.dataGridView2.Rows.Count; num47++)
                                {
                                    refundVatTotal += Convert.ToDouble(this.dataGridView2.Rows[num47].Cells[17].Value.ToString());
                                }
                                this.txtVAT.Text = refundVatTotal.ToString("0.00");
                                double refundNetTotal = 0.0;
                                for (int num49 = 0; num49 < this.dataGridView2.Rows.Count; num49++)
                                {
                                    refundNetTotal += Convert.ToDouble(this.dataGridView2.Rows[num49].Cells[7].Value.ToString());
                                }
                                // txtNAmount now shows the refund list's net total with the minus
                                // prefix, replacing the single line total.
                                this.txtNAmount.Text = refundNetTotal.ToString("-0.00");
                                double refundNonTaxTotal = 0.0;
                                for (int num51 = 0; num51 < this.dataGridView2.Rows.Count; num51++)
                                {
                                    refundNonTaxTotal += Convert.ToDouble(this.dataGridView2.Rows[num51].Cells[30].Value.ToString());
                                }
                                this.nonTaxAmt = refundNonTaxTotal.ToString("0.00");
                                // The original bill totals are added up again after its line was
                                // rebuilt, giving the bill's figures without the refunded
                                // quantity.
                                this.Ostotal = 0.0;
                                for (int num52 = 0; num52 < this.dataGridView1.Rows.Count; num52++)
                                {
                                    this.Ostotal += Convert.ToDouble(this.dataGridView1.Rows[num52].Cells[6].Value.ToString());
                                }
                                this.Odiscount = 0.0;
                                for (int num53 = 0; num53 < this.dataGridView1.Rows.Count; num53++)
                                {
                                    this.Odiscount += Convert.ToDouble(this.dataGridView1.Rows[num53].Cells[16].Value.ToString());
                                }
                                this.Ototaxamt = 0.0;
                                for (int num54 = 0; num54 < this.dataGridView1.Rows.Count; num54++)
                                {
                                    this.Ototaxamt += Convert.ToDouble(this.dataGridView1.Rows[num54].Cells[18].Value.ToString());
                                }
                                this.Otovat = 0.0;
                                for (int num55 = 0; num55 < this.dataGridView1.Rows.Count; num55++)
                                {
                                    this.Otovat += Convert.ToDouble(this.dataGridView1.Rows[num55].Cells[17].Value.ToString());
                                }
                                this.Onetamount = 0.0;
                                for (int num56 = 0; num56 < this.dataGridView1.Rows.Count; num56++)
                                {
                                    this.Onetamount += Convert.ToDouble(this.dataGridView1.Rows[num56].Cells[7].Value.ToString());
                                }
                                this.ononTaxAmt = 0.0;
                                for (int num57 = 0; num57 < this.dataGridView1.Rows.Count; num57++)
                                {
                                    this.ononTaxAmt += Convert.ToDouble(this.dataGridView1.Rows[num57].Cells[30].Value.ToString());
                                }
                                // The new row's own serial is part of the maximum, so txtSNo moves
                                // one past it. Example: a new row with serial 4 gives 5.
                                int lastSerialNo = Enumerable.Max<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dataGridView2.Rows), (DataGridViewRow r) => Convert.ToInt32(r.Cells[0].Value));
                                lastSerialNo++;
                                this.txtSNo.Text = lastSerialNo.ToString();
                                this.dataGridView2.ClearSelection();
                            }
                        }
                        else
                        {
                            // This arm runs when billQtyLeft is negative. Example: 3 left on the
                            // original line, no refund row yet and an entry of 5 give -2. Clearing
                            // txtBillNo removes the refund number shown at the start, and neither
                            // grid changes.
                            this.txtBillNo.Text = "";
                            MessageBox.Show("Quantity should be less than or equal to refundable item quantity");
                        }
                    }
                }
                // itemOnBill is false only when the bill query found no matching line. An empty rate
                // leaves itemOnBill true, so only the tooltip appears then and not this message.
                if (!itemOnBill)
                {
                    // After the not-found message, focus goes back to the code box so another code
                    // can be entered.
                    MessageBox.Show("Item Code not found in Selected Bill No.");
                    this.txtCode.Focus();
                }
            }
            catch (SqlException ex)
            {
                // SqlException has to come before the general catch, because C# rejects a catch
                // for a type that follows a catch for its base type. A failed open or a failed
                // query lands here.
                ex.ToString();
                // SQL failures and all other failures show the same fixed message, such as a null
                // grid cell, a non-numeric rate, billRow = -1 or a culture without '.'. The exception
                // detail is not shown to the user.
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex2)
            {
                ex2.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every exit, including the early return when no refund series is defined
                // and both catches. Closing a SqlConnection that is already closed does not throw,
                // so this also runs without error after the explicit closes above.
                this.con.Close();
            }
        }
    }
}
