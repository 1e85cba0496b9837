/*
 * Saves a refund in one of two ways, chosen by radio button. An item refund writes back the edited
 * quantities on the original bill and records only the lines in the second grid as a new refund
 * bill. A full bill refund copies every line of the original bill into the refund bill and marks
 * the original finished. Both paths derive a cash or credit settlement from the net amount, add
 * each returned quantity back into stock in APOS_PurchaseMaster, insert a bill print header and a
 * customer link for the refund bill, and advance the refund series. The original bill is addressed
 * by cmbBillNo and the new refund bill by txtBillNo, both within the current POS code, location,
 * session and firm held by the form.
 */
#region Namespace
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

// End of namespace
#endregion
#pragma warning disable CS1591, CS0219, CS0168

namespace POS
{
	public partial class Bill_Refund : System.Windows.Forms.Form
	{
		/// <summary>
		/// Click handler for the save button. The connection con, the command cmd, the adapter da,
		/// the data set ds and the stock values rsltqoh, iqoh, ifqty and their derived forms are
		/// fields of the form, not locals, so every step below overwrites them in turn.
		/// </summary>
		private void btnSaveBill_Click(Object eventSender, EventArgs eventArgs)
		{
			string tdate = MdiParent.Text;
			// Grid cells as Bill_Refund.BillLookup.cs binds the columns (4 ActQty, 5 Quantity, 6 SubTotal, 7 NetAmount, 14-18, 28 Type, 30 NonTax_Amt).
			// Takes the first "digits/digits/digits" group from the MDI parent's caption as the
			// business date. Every Date, Sett_Date and LO_Date below is parsed from it by
			// Convert.ToDateTime under the current culture, so the caption must hold a date in
			// that culture's order.
			Regex regex = new Regex("(\\d+)[/](\\d+)[/](\\d+)");
			// Match.Value is an empty string when the caption holds no such group. The first
			// Convert.ToDateTime(h) inside the try block then throws a FormatException, which the
			// general catch reports.
			string h = regex.Match(tdate).Value;
			// Splits the refund amount into the cash and credit fields by settlement mode. A blank
			// mode zeroes both. Any mode other than Cash, compared case-insensitively, counts as
			// credit. These conversions run before the try block, so a net amount that is not
			// numeric throws out of this handler rather than reaching its message boxes.
			if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
			{
				cash = "0.00";
				credit = "0.00";
			}
			else if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
			{
				credit = "0.00";
				if (string.IsNullOrEmpty(txtNAmount.Text.Trim()))
				{
					cash = "0.00";
				}
				else
				{
					// Math.Abs stores the magnitude, so a refund net amount shown as "-150.50"
					// gives cash "150.5" (double.ToString drops the trailing zero) and credit
					// "0.00".
					cash = Math.Abs(Convert.ToDouble(txtNAmount.Text.Trim())).ToString();
				}
			}
			else
			{
				cash = "0.00";
				if (string.IsNullOrEmpty(txtNAmount.Text.Trim()))
				{
					credit = "0.00";
				}
				else
				{
					credit = Math.Abs(Convert.ToDouble(txtNAmount.Text.Trim())).ToString();
				}
			}
			// Only one of cash and credit is non-zero at this point, so the settled amount equals
			// the absolute net amount, for example 150.5 + 0 = "150.5".
			settamount = (Convert.ToDouble(cash) + Convert.ToDouble(credit)).ToString();
			// Stored as typed, so the bill print row keeps the mode's original casing, such as
			// "cash".
			settmode = cmbSMode.Text.Trim();
			// Each path runs its writes in one transaction, committed once the refund series has
			// moved on. An exception part way through, or an item missing from the item master,
			// leaves nothing written, as closing the connection rolls the writes back.
			try
			{
				if (rbtnItemRefund.Checked)
				{
					// The refund bill number must be present before anything is opened. Each
					// failed check only shows a message and skips this path, and the finally block
					// still closes the connection.
					if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
					{
						MessageBox.Show("Refund Bill No. Should not empty");
					}
					else if (dataGridView2.Rows.Count.Equals(0))
					{
						// dataGridView2 holds the lines being returned in an item refund. With no
						// rows there would be no refund lines, so the save stops here.
						MessageBox.Show("Must be one Item in a Bill");
					}
					else
					{
						con.Open();
						// Every command from here to the commit is enlisted in this transaction by
						// setting its Transaction property. A SqlCommand on a connection with an
						// open transaction must be enlisted, or it throws.
						SqlTransaction tran = con.BeginTransaction();
						//Finished Bill Edit

						//zero qty settling
						int rowd = -1;
						// id is the next serial number given to the remaining original-bill lines
						// once the zero-quantity lines are gone.
						int id = 1;
						// Removes lines whose quantity is exactly "0" from the original bill, both
						// in the database and in the grid, before the remaining lines are saved.
						// Walks from the last row up, so a removal never shifts a row not yet seen.
						for (int r = dataGridView1.Rows.Count - 1; r >= 0; r--)
						{
							DataGridViewRow row = dataGridView1.Rows[r];
							// The comparison is on the cell's text, so a quantity shown as "0.00"
							// is not treated as zero and its line is kept. A null cell throws
							// here, and the general catch reports it.
							if (row.Cells[5].Value.ToString().Equals("0"))
							{
								rowd = row.Index;
								string qry = "delete from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Session=@Session and Firm=@Firm";
								cmd = new SqlCommand(qry, con);
								cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
								cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
								cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[rowd].Cells[1].Value.ToString());
								cmd.Parameters.AddWithValue("@Location", defloc);
								cmd.Parameters.AddWithValue("@Session", session);
								cmd.Parameters.AddWithValue("@Firm", firm);
								cmd.Transaction = tran;
								cmd.ExecuteNonQuery();
								// The grid row goes at once, before the commit. If a later step
								// fails, the database deletes are rolled back, but the grid stays
								// as edited.
								dataGridView1.Rows.RemoveAt(rowd);
							}
						}
						for (int i = 0; i < dataGridView1.Rows.Count; i++)
						{
							dataGridView1.Rows[i].Cells[0].Value = id.ToString();
							id = id + 1;
						}
						// Writes each surviving line's new serial number, quantity and amounts
						// back to the original bill, matched by item code. The NonTax column is
						// read through FormattedValue, the rest through Value.
						for (int i = 0; i < dataGridView1.Rows.Count; i++)
						{
							string str = "update APOS_Billing set S_No=@S_No, Quantity=@Quantity,SubTotal=@SubTotal,NetAmount=@NetAmount,Discount_Percentage=@Discount_Percentage,VAT_Percentage=@VAT_Percentage,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt where Item_Code=@Item_Code and POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
							cmd = new SqlCommand(str, con);
							cmd.Parameters.AddWithValue("@S_No", dataGridView1.Rows[i].Cells[0].Value.ToString());
							cmd.Parameters.AddWithValue("@Quantity", dataGridView1.Rows[i].Cells[5].Value.ToString());
							cmd.Parameters.AddWithValue("@SubTotal", dataGridView1.Rows[i].Cells[6].Value.ToString());
							cmd.Parameters.AddWithValue("@NetAmount", dataGridView1.Rows[i].Cells[7].Value.ToString());
							cmd.Parameters.AddWithValue("@Discount_Percentage", dataGridView1.Rows[i].Cells[14].Value.ToString());
							cmd.Parameters.AddWithValue("@VAT_Percentage", dataGridView1.Rows[i].Cells[15].Value.ToString());
							cmd.Parameters.AddWithValue("@Discount", dataGridView1.Rows[i].Cells[16].Value.ToString());
							cmd.Parameters.AddWithValue("@VAT", dataGridView1.Rows[i].Cells[17].Value.ToString());
							cmd.Parameters.AddWithValue("@Taxable_Amt", dataGridView1.Rows[i].Cells[18].Value.ToString());
							cmd.Parameters.AddWithValue("@NonTax_Amt", dataGridView1.Rows[i].Cells[30].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
							cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
							cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
							cmd.Parameters.AddWithValue("@Location", defloc);
							cmd.Parameters.AddWithValue("@Session", session);
							cmd.Parameters.AddWithValue("@Firm", firm);
							cmd.Transaction = tran;
							cmd.ExecuteNonQuery();
						}


						// Each returned line is inserted as a "Refund" line under the new refund
						// bill number and dated from the caption. The stock is then put back, and
						// the loop stops at the first item missing from the item master.
						for (int j = 0; j < dataGridView2.Rows.Count; j++)
						{ //Bill_Refund

							// The refund row keeps the grid's serial number, rate, discount and
							// tax figures as shown. The Date comes from the caption string h, not
							// from the clock.
							string query = "insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Date,Bill_Status,Location,Session,Firm)values(@S_No,@Bill_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@NetAmount,@POS_Code,@Date,@Bill_Status,@Location,@Session,@Firm)";
							cmd = new SqlCommand(query, con);
							cmd.Parameters.AddWithValue("@S_No", dataGridView2.Rows[j].Cells[0].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
							cmd.Parameters.AddWithValue("@Item_Code", dataGridView2.Rows[j].Cells[1].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Item_Description", dataGridView2.Rows[j].Cells[2].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Quantity", dataGridView2.Rows[j].Cells[5].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Rate", dataGridView2.Rows[j].Cells[3].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@SubTotal", dataGridView2.Rows[j].Cells[6].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@NetAmount", dataGridView2.Rows[j].Cells[7].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Discount_Percentage", dataGridView2.Rows[j].Cells[14].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@VAT_Percentage", dataGridView2.Rows[j].Cells[15].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Discount", dataGridView2.Rows[j].Cells[16].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@VAT", dataGridView2.Rows[j].Cells[17].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@Taxable_Amt", dataGridView2.Rows[j].Cells[18].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@NonTax_Amt", dataGridView2.Rows[j].Cells[30].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
							cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(h));
							cmd.Parameters.AddWithValue("@Bill_Status", "Refund");
							cmd.Parameters.AddWithValue("@Location", defloc);
							cmd.Parameters.AddWithValue("@Session", session);
							cmd.Parameters.AddWithValue("@Firm", firm);


							cmd.Transaction = tran;
							cmd.ExecuteNonQuery();

							//apos_itemmaster items check
							bool hasRows = false;
							// The presence check looks only at item code and POS code. The stock
							// row it then reads is matched by code, description, location and
							// firm.
							string query1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
							cmd = new SqlCommand(query1, con);
							cmd.Transaction = tran;
							cmd.Parameters.AddWithValue("@Item_Code", dataGridView2.Rows[j].Cells[1].Value.ToString());
							cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());

							SqlDataReader reader = null;
							// Only HasRows is read, and the reader is closed before the next command
							// runs on this connection.
							reader = cmd.ExecuteReader();
							hasRows = reader != null && reader.HasRows;
							reader.Close();

							if (hasRows)
							{
								// APOS_PurchaseMaster rows are filled into a DataSet table named
								// "APOS_Item_Master". That name only labels the local table, and
								// only its first row is used.
								string qry = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
								da = new SqlDataAdapter(qry, con);
								da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView2.Rows[j].Cells[1].Value.ToString());
								da.SelectCommand.Parameters.AddWithValue("@Item_Description", dataGridView2.Rows[j].Cells[2].Value.ToString());
								da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
								da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
								ds = new DataSet();
								da.SelectCommand.Transaction = tran;
								// The adapter's select command is enlisted in the same
								// transaction, so the read sees this transaction's own earlier
								// writes.
								da.Fill(ds, "APOS_Item_Master");

								// Rows[0] throws when APOS_PurchaseMaster has no match for code,
								// description, location and firm. The general catch reports this,
								// and earlier writes are rolled back.
								DataRow row = ds.Tables["APOS_Item_Master"].Rows[0];
								rsltqoh = row["FQOH"].ToString();
								iqoh = row["QOH"].ToString();
								ifqty = row["Free_Qty"].ToString();
								// A NULL column reads back as an empty string through ToString and
								// counts as zero. For example, an FQOH of "10.00" with 3 returned
								// gives qoh2 = 13, and an empty FQOH gives qoh2 = 3.
								if (rsltqoh == "")
								{
									qoh = 0;
									qoh2 = Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value.ToString());
								}
								else
								{
									qoh = Convert.ToDouble(rsltqoh);
									qoh2 = qoh + Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value.ToString());
								}
								// A returned "Billed" line whose code matches goes back into QOH.
								// Any other line goes back into Free_Qty. The other of the two is
								// rewritten unchanged.
								if (dataGridView2.Rows[j].Cells[1].Value.ToString().Equals((row["Item_Code"]).ToString()) && dataGridView2.Rows[j].Cells[28].Value.ToString().Equals("Billed"))
								{
									// For example, a QOH of "5" with 3 returned gives "8.00". The
									// free quantity is copied as read.
									if (iqoh == "")
									{
										iqoh2 = 0;
										iqoh1 = Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value).ToString("0.00");
										ifqty1 = ifqty;
									}
									else
									{
										iqoh2 = Convert.ToDouble(iqoh);
										iqoh1 = (iqoh2 + Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value.ToString())).ToString("0.00");
										ifqty1 = ifqty;
									}
								}
								else
								{
									// For example, a Free_Qty of "2.00" with 3 returned gives
									// "5.00". QOH keeps the text it was read with.
									iqoh1 = iqoh;
									if (ifqty == "")
									{
										ifqty2 = 0;
										ifqty1 = Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value).ToString("0.00");
									}
									else
									{
										ifqty2 = Convert.ToDouble(ifqty);
										ifqty1 = (ifqty2 + Convert.ToDouble(dataGridView2.Rows[j].Cells[5].Value.ToString())).ToString("0.00");
									}
								}
								// FQOH is raised by the returned quantity on every line, while
								// only one of QOH and Free_Qty changes. Every row matching code,
								// description, location and firm receives the same values.
								string upqry = "update APOS_PurchaseMaster set FQOH=@FQOH, QOH=@QOH, Free_Qty=@Free_Qty where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
								cmd = new SqlCommand(upqry, con);
								cmd.Parameters.AddWithValue("@FQOH", qoh2.ToString("0.00"));
								cmd.Parameters.AddWithValue("@QOH", iqoh1);
								cmd.Parameters.AddWithValue("@Free_Qty", ifqty1);
								cmd.Parameters.AddWithValue("@Item_Code", dataGridView2.Rows[j].Cells[1].Value.ToString());
								cmd.Parameters.AddWithValue("@Item_Description", dataGridView2.Rows[j].Cells[2].Value.ToString());
								cmd.Parameters.AddWithValue("@Location", defloc);
								cmd.Parameters.AddWithValue("@Firm", firm);
								cmd.Transaction = tran;
								cmd.ExecuteNonQuery();
							}
							if (!hasRows)
							{
								// If an item is missing from APOS_Item_Master, the handler says so
								// and returns at this point. The bill print update and insert, the
								// customer link, the numbering step and the form reset are then
								// skipped, and the rows already written are rolled back.
								MessageBox.Show("Item Code " + dataGridView2.Rows[j].Cells[1].Value.ToString() + " not found in Item Master");
								return;
							}
						}

						// Rewrites the original bill's header totals from the form's O-prefixed
						// totals, which are computed outside this method, and sets its sale
						// person. Discount uses the custom format "-0.00", which puts a literal
						// minus in front, so 12.5 is stored as "-12.50".
						var upbillp = "update APOS_BillPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Sale_Person=@Sale_Person where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
						cmd = new SqlCommand(upbillp, con);
						cmd.Parameters.AddWithValue("@SubTotal", Ostotal.ToString("0.00"));
						cmd.Parameters.AddWithValue("@Amount", Onetamount.ToString("0.00"));
						cmd.Parameters.AddWithValue("@Discount", Odiscount.ToString("-0.00"));
						cmd.Parameters.AddWithValue("@VAT", Otovat.ToString("0.00"));
						cmd.Parameters.AddWithValue("@Taxable_Amt", Ototaxamt.ToString("0.00"));
						cmd.Parameters.AddWithValue("@NonTax_Amt", ononTaxAmt.ToString("0.00"));
						cmd.Parameters.AddWithValue("@Sale_Person", cmbSalePerson.Text.Trim());
						cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
						cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						cmd.Parameters.AddWithValue("@Location", defloc);
						cmd.Parameters.AddWithValue("@Session", session);
						cmd.Parameters.AddWithValue("@Firm", firm);
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();

						// Inserts the refund bill's header under the new number. The amounts are
						// magnitudes, so an empty or non-numeric totals box throws here and the
						// whole save is rolled back.
						var queryinsbillp = "insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,POS_Code,Date,Taxable_Amt,NonTax_Amt,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt,Sett_Type,Sett_Date,Sett_BillAmt,Bill_Status,Sale_Person,Location,Session,Firm)values(@Bill_No,@SubTotal,@Amount,@Discount,@VAT,@POS_Code,@Date,@Taxable_Amt,@NonTax_Amt,@Sett_Mode,@Mul_SettMode,@Cash,@Credit_Card,@Cheque,@Cust_Credit,@Transfer_Amt,@Sett_Type,@Sett_Date,@Sett_BillAmt,@Bill_Status,@Sale_Person,@Location,@Session,@Firm)";
						cmd = new SqlCommand(queryinsbillp, con);
						cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						cmd.Parameters.AddWithValue("@SubTotal", Math.Abs(Convert.ToDouble(txtSTotal.Text.Trim())));
						cmd.Parameters.AddWithValue("@Amount", Math.Abs(Convert.ToDouble(txtNAmount.Text.Trim())));
						cmd.Parameters.AddWithValue("@Discount", Math.Abs(Convert.ToDouble(txtDiscount.Text.Trim())));
						cmd.Parameters.AddWithValue("@VAT", Math.Abs(Convert.ToDouble(txtVAT.Text.Trim())));
						cmd.Parameters.AddWithValue("@Taxable_Amt", txttaxamt.Text.Trim());
						cmd.Parameters.AddWithValue("@NonTax_Amt", nonTaxAmt);
						cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(h));
						// Only Cash and Credit_Card can be non-zero. Cheque, customer credit and
						// transfer are always written as "0.00", and the multi-mode field is
						// empty.
						cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
						cmd.Parameters.AddWithValue("@Mul_SettMode", "");
						cmd.Parameters.AddWithValue("@Cash", cash);
						cmd.Parameters.AddWithValue("@Credit_Card", credit);
						cmd.Parameters.AddWithValue("@Cust_Credit", "0.00");
						cmd.Parameters.AddWithValue("@Cheque", "0.00");
						cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
						cmd.Parameters.AddWithValue("@Sett_Type", "Bill");
						cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
						cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(h));
						cmd.Parameters.AddWithValue("@Bill_Status", "Refund");
						cmd.Parameters.AddWithValue("@Sale_Person", cmbSalePerson.Text.Trim());
						cmd.Parameters.AddWithValue("@Location", defloc);
						cmd.Parameters.AddWithValue("@Session", session);
						cmd.Parameters.AddWithValue("@Firm", firm);
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();

						// Links the refund bill to the customer held in the form's customer
						// fields. Comments is a single space, and LO_Date is the caption date.
						var querycustb = "insert into APOS_CustBill(POS_Code,Bill_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,Credit_Limit,LO_Date,Comments,Location,Session,Firm) values(@POS_Code,@Bill_No,@Cust_Code,@Cust_Name,@Address,@EmailId,@Mobile_No,@Credit_Limit,@LO_Date,@Comments,@Location,@Session,@Firm)";
						cmd = new SqlCommand(querycustb, con);
						cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						cmd.Parameters.AddWithValue("@Cust_Code", custcode);
						cmd.Parameters.AddWithValue("@Cust_Name", custname);
						cmd.Parameters.AddWithValue("@Address", address);
						cmd.Parameters.AddWithValue("@EmailId", emailid);
						cmd.Parameters.AddWithValue("@Mobile_No", mobileno);
						cmd.Parameters.AddWithValue("@Credit_Limit", creditlimit);
						cmd.Parameters.AddWithValue("@LO_Date", Convert.ToDateTime(h));
						cmd.Parameters.AddWithValue("@Comments", " ");
						cmd.Parameters.AddWithValue("@Location", defloc);
						cmd.Parameters.AddWithValue("@Session", session);
						cmd.Parameters.AddWithValue("@Firm", firm);
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();

						// Advances the refund series from the field billno, not from txtBillNo.
						// The first digit run sets the width. For example, "R0099" gives up =
						// "0099", format "0000", and 99 + 1 = "0100", so Current_No becomes
						// "R0100". A longer number widens: "R999" becomes "R1000".
						var up = Regex.Match(billno, @"\d+").Value;
						var len = up.Length.ToString();
						char zero = '0';
						StringBuilder sb = new StringBuilder();
						// A billno with no digits gives an empty up, and Convert.ToInt32("")
						// throws. A digit run beyond the Int32 range also throws, which rolls the
						// whole save back.
						sb.Append(zero, Convert.ToInt32(len));
						var got = ((Convert.ToInt32(up)) + 1).ToString(sb.ToString());
						// Letters are gathered from anywhere in billno and put in front of the new
						// digits. Any other characters, such as a dash, are dropped.
						var gotten = new string(billno.Where(Char.IsLetter).ToArray()) + got.ToString();
						// Only the series row tagged 'R-Refund Bill' for this POS code, session
						// and firm is moved on, inside the same transaction as the refund itself.
						SqlCommand nwcmd1 = new SqlCommand("update APOS_Series_Master set Current_No=@Current_No where POS_Code=@POS_Code and OrderBill='R-Refund Bill' and Session=@Session and Firm=@Firm", con);
						nwcmd1.Parameters.AddWithValue("@Current_No", gotten);
						nwcmd1.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						nwcmd1.Parameters.AddWithValue("@Session", session);
						nwcmd1.Parameters.AddWithValue("@Firm", firm);
						nwcmd1.Transaction = tran;
						nwcmd1.ExecuteNonQuery();
						// The commit is the last database step, so the bill edits, the stock, the
						// refund rows and the new series number are saved together or not at all.
						tran.Commit();
						con.Close();
						// Clearing the grids and boxes readies the form for the next refund.
						// Setting DataSource to null empties the bound grid, while the unbound
						// refund grid is cleared by Rows.Clear.
						dataGridView1.DataSource = null;
						dataGridView2.Rows.Clear();
						cmbBillNo.Text = "";
						txtBillNo.Text = "";
						txtSTotal.Text = "";
						txtVAT.Text = "";
						txttaxamt.Text = "";
						txtDiscount.Text = "";
						txtNAmount.Text = "";
						txtOtherTax.Text = "";
						MessageBox.Show("Item Refund Successfully");
					}
				}
				// Checked separately from the item refund branch. If neither radio button is
				// checked, the handler writes nothing.
				if (rbtnBillRefund.Checked)
				{
					if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
					{
						MessageBox.Show("Refund Bill No. Should not empty");
					}
					else
					{
						// No check on the grid's row count is made on this path. With an empty
						// grid, the loop does nothing, and only the header, the customer link, the
						// Finished mark and the series step are written.
						con.Open();
						SqlTransaction tran = con.BeginTransaction();
						// Every line of the original bill in dataGridView1 is returned in full.
						// The stock is put back first, then the line is copied as a refund line,
						// then the original line is marked Finished.
						for (int i = 0; i < dataGridView1.Rows.Count; i++)
						{
							//apos_itemmaster items check
							bool hasrows = false;
							string query1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
							cmd = new SqlCommand(query1, con);
							cmd.Transaction = tran;
							cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
							cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
							SqlDataReader reader = null;
							reader = cmd.ExecuteReader();
							hasrows = reader != null && reader.HasRows;
							reader.Close();

							if (hasrows)
							{
								string qry = "Select FQOH,QOH,Free_Qty,Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
								da = new SqlDataAdapter(qry, con);
								da.SelectCommand.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
								da.SelectCommand.Parameters.AddWithValue("@Item_Description", dataGridView1.Rows[i].Cells[2].Value.ToString());
								da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
								da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
								ds = new DataSet();
								da.SelectCommand.Transaction = tran;
								da.Fill(ds, "APOS_Item_Master");

								// As in the item refund path, Rows[0] throws when no purchase row
								// matches, and the general catch reports it.
								DataRow row = ds.Tables["APOS_Item_Master"].Rows[0];
								rsltqoh = row["FQOH"].ToString();
								iqoh = row["QOH"].ToString();
								ifqty = row["Free_Qty"].ToString();
								if (rsltqoh == "")
								{
									qoh = 0;
									qoh2 = Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value.ToString());
								}
								else
								{
									qoh = Convert.ToDouble(rsltqoh);
									qoh2 = qoh + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value.ToString());
								}
								// The same QOH or Free_Qty split as the item refund path: "Billed"
								// lines go back into QOH, and all others into Free_Qty.
								if (dataGridView1.Rows[i].Cells[1].Value.ToString().Equals((row["Item_Code"]).ToString()) && dataGridView1.Rows[i].Cells[28].Value.ToString().Equals("Billed"))
								{
									if (iqoh == "")
									{
										iqoh2 = 0;
										iqoh1 = Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value).ToString("0.00");
										ifqty1 = ifqty;
									}
									else
									{
										iqoh2 = Convert.ToDouble(iqoh);
										iqoh1 = (iqoh2 + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value.ToString())).ToString("0.00");
										ifqty1 = ifqty;
									}
								}
								else
								{
									iqoh1 = iqoh;
									if (ifqty == "")
									{
										ifqty2 = 0;
										ifqty1 = Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value).ToString("0.00");
									}
									else
									{
										ifqty2 = Convert.ToDouble(ifqty);
										ifqty1 = (ifqty2 + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value.ToString())).ToString("0.00");
									}
								}
								string upqry = "update APOS_PurchaseMaster set FQOH=@FQOH, QOH=@QOH, Free_Qty=@Free_Qty where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
								cmd = new SqlCommand(upqry, con);
								cmd.Parameters.AddWithValue("@FQOH", qoh2.ToString("0.00"));
								cmd.Parameters.AddWithValue("@QOH", iqoh1);
								cmd.Parameters.AddWithValue("@Free_Qty", ifqty1);
								cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
								cmd.Parameters.AddWithValue("@Item_Description", dataGridView1.Rows[i].Cells[2].Value.ToString());
								cmd.Parameters.AddWithValue("@Location", defloc);
								cmd.Parameters.AddWithValue("@Firm", firm);
								cmd.Transaction = tran;
								cmd.ExecuteNonQuery();
							}
							if (!hasrows)
							{
								// Same message and early return as the item refund path. The
								// stock, refund lines and Finished marks of earlier rows are
								// rolled back.
								MessageBox.Show("Item Code " + dataGridView1.Rows[i].Cells[1].Value.ToString() + " not found in Item Master");
								return;
							}

							// The refund line copies the original line's serial number and figures
							// as they stand, under the new bill number with status "Refund".
							var querybillinsert = "insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Date,Bill_Status,Location,Session,Firm)values(@S_No,@Bill_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@NetAmount,@POS_Code,@Date,@Bill_Status,@Location,@Session,@Firm)";
							cmd = new SqlCommand(querybillinsert, con);
							cmd.Parameters.AddWithValue("@S_No", dataGridView1.Rows[i].Cells[0].Value.ToString());
							cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
							cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
							cmd.Parameters.AddWithValue("@Item_Description", dataGridView1.Rows[i].Cells[2].Value.ToString());
							cmd.Parameters.AddWithValue("@Quantity", dataGridView1.Rows[i].Cells[5].Value.ToString());
							cmd.Parameters.AddWithValue("@Rate", dataGridView1.Rows[i].Cells[3].Value.ToString());
							cmd.Parameters.AddWithValue("@SubTotal", dataGridView1.Rows[i].Cells[6].Value.ToString());
							cmd.Parameters.AddWithValue("@NetAmount", dataGridView1.Rows[i].Cells[7].Value.ToString());
							cmd.Parameters.AddWithValue("@Discount_Percentage", dataGridView1.Rows[i].Cells[14].Value.ToString());
							cmd.Parameters.AddWithValue("@VAT_Percentage", dataGridView1.Rows[i].Cells[15].Value.ToString());
							cmd.Parameters.AddWithValue("@Discount", dataGridView1.Rows[i].Cells[16].Value.ToString());
							cmd.Parameters.AddWithValue("@VAT", dataGridView1.Rows[i].Cells[17].Value.ToString());
							cmd.Parameters.AddWithValue("@Taxable_Amt", dataGridView1.Rows[i].Cells[18].Value.ToString());
							cmd.Parameters.AddWithValue("@NonTax_Amt", dataGridView1.Rows[i].Cells[30].FormattedValue.ToString());
							cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
							cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(h));
							cmd.Parameters.AddWithValue("@Bill_Status", "Refund");
							cmd.Parameters.AddWithValue("@Location", defloc);
							cmd.Parameters.AddWithValue("@Session", session);
							cmd.Parameters.AddWithValue("@Firm", firm);
							cmd.Transaction = tran;
							cmd.ExecuteNonQuery();

							// Marks the original bill's lines for this item code as Finished.
							// Every line sharing the code in that bill is changed.
							var queryupbill = "update APOS_Billing set Bill_Status='Finished' where Item_Code=@Item_Code and POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
							cmd = new SqlCommand(queryupbill, con);
							cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
							cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
							cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
							cmd.Parameters.AddWithValue("@Location", defloc);
							cmd.Parameters.AddWithValue("@Session", session);
							cmd.Parameters.AddWithValue("@Firm", firm);
							cmd.Transaction = tran;
							cmd.ExecuteNonQuery();
						}
						// Unlike the item refund path, the totals are passed as the boxes' text
						// with no Math.Abs, so their signs and formatting reach the database
						// unchanged.
						var queryinsertbillp = "insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,POS_Code,Date,Taxable_Amt,NonTax_Amt,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt,Sett_Type,Sett_Date,Sett_BillAmt,Bill_Status,Sale_Person,Location,Session,Firm)values(@Bill_No,@SubTotal,@Amount,@Discount,@VAT,@POS_Code,@Date,@Taxable_Amt,@NonTax_Amt,@Sett_Mode,@Mul_SettMode,@Cash,@Credit_Card,@Cheque,@Cust_Credit,@Transfer_Amt,@Sett_Type,@Sett_Date,@Sett_BillAmt,@Bill_Status,@Sale_Person,@Location,@Session,@Firm)";
						cmd = new SqlCommand(queryinsertbillp, con);
						cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
						cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
						cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
						cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
						cmd.Parameters.AddWithValue("@Taxable_Amt", txttaxamt.Text.Trim());
						cmd.Parameters.AddWithValue("@Nontax_Amt", nonTaxAmt);
						cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(h));
						cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
						cmd.Parameters.AddWithValue("@Mul_SettMode", "");
						cmd.Parameters.AddWithValue("@Cash", cash);
						cmd.Parameters.AddWithValue("@Credit_Card", credit);
						cmd.Parameters.AddWithValue("@Cust_Credit", "0.00");
						cmd.Parameters.AddWithValue("@Cheque", "0.00");
						cmd.Parameters.AddWithValue("@Transfer_Amt", "0.00");
						cmd.Parameters.AddWithValue("@Sett_Type", "Bill");
						cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
						cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(h));
						cmd.Parameters.AddWithValue("@Bill_Status", "Refund");
						cmd.Parameters.AddWithValue("@Sale_Person", cmbSalePerson.Text.Trim());
						cmd.Parameters.AddWithValue("@Location", defloc);
						cmd.Parameters.AddWithValue("@Session", session);
						cmd.Parameters.AddWithValue("@Firm", firm);
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();

						var querycustbill = "insert into APOS_CustBill(POS_Code,Bill_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,Credit_Limit,LO_Date,Comments,Location,Session,Firm) values(@POS_Code,@Bill_No,@Cust_Code,@Cust_Name,@Address,@EmailId,@Mobile_No,@Credit_Limit,@LO_Date,@Comments,@Location,@Session,@Firm)";
						cmd = new SqlCommand(querycustbill, con);
						cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
						cmd.Parameters.AddWithValue("@Cust_Code", custcode);
						cmd.Parameters.AddWithValue("@Cust_Name", custname);
						cmd.Parameters.AddWithValue("@Address", address);
						cmd.Parameters.AddWithValue("@EmailId", emailid);
						cmd.Parameters.AddWithValue("@Mobile_No", mobileno);
						cmd.Parameters.AddWithValue("@Credit_Limit", creditlimit);
						cmd.Parameters.AddWithValue("@LO_Date", Convert.ToDateTime(h));
						cmd.Parameters.AddWithValue("@Comments", " ");
						cmd.Parameters.AddWithValue("@Location", defloc);
						cmd.Parameters.AddWithValue("@Session", session);
						cmd.Parameters.AddWithValue("@Firm", firm);
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();

						// Closes out the original bill's header by setting it to Finished. On this
						// path its totals are left as they were.
						var querybillup = "update APOS_BillPrint set Bill_Status='Finished' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
						cmd = new SqlCommand(querybillup, con);
						cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
						cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						cmd.Parameters.AddWithValue("@Location", defloc);
						cmd.Parameters.AddWithValue("@Session", session);
						cmd.Parameters.AddWithValue("@Firm", firm);
						cmd.Transaction = tran;
						cmd.ExecuteNonQuery();

						// The same series step as the item refund path, so "R0099" again becomes
						// "R0100".
						var up = Regex.Match(billno, @"\d+").Value;
						var len = up.Length.ToString();
						char zero = '0';
						StringBuilder sb = new StringBuilder();
						sb.Append(zero, Convert.ToInt32(len));
						var got = ((Convert.ToInt32(up)) + 1).ToString(sb.ToString());
						var gotten = new string(billno.Where(Char.IsLetter).ToArray()) + got.ToString();
						SqlCommand nwcmd1 = new SqlCommand("update APOS_Series_Master set Current_No=@Current_No where POS_Code=@POS_Code and OrderBill='R-Refund Bill' and Session=@Session and Firm=@Firm", con);
						nwcmd1.Parameters.AddWithValue("@Current_No", gotten);
						nwcmd1.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
						nwcmd1.Parameters.AddWithValue("@Session", session);
						nwcmd1.Parameters.AddWithValue("@Firm", firm);
						nwcmd1.Transaction = tran;
						nwcmd1.ExecuteNonQuery();
						tran.Commit();
						con.Close();
						// Only dataGridView1 is cleared on this path, because the bill refund does
						// not use dataGridView2.
						dataGridView1.DataSource = null;
						cmbBillNo.Text = "";
						txtBillNo.Text = "";
						txtSTotal.Text = "";
						txtVAT.Text = "";
						txttaxamt.Text = "";
						txtDiscount.Text = "";
						txtNAmount.Text = "";
						txtOtherTax.Text = "";
						MessageBox.Show("Bill Refund Successfully");
					}
				}
			}
			catch (SqlException ex)
			{
				// Database errors and all other exceptions, such as the Rows[0] and conversion
				// failures above, show their message under the same caption. Nothing is committed
				// in either case.
				MessageBox.Show(ex.Message, "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Closes the connection when a step throws or an item is missing, which rolls
				// back the writes not yet committed.
				con.Close();
			}
		}
	}
}
