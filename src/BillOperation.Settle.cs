/*
 * Settles one pending bill from the bill operation form in a single button handler. The settlement
 * date comes from the MDI parent's title. The chosen mode, or the split-payment checkbox, decides
 * how the bill amount is spread over form-level fields for cash, card, cheque, customer credit,
 * transfer, loyalty card, ACR and coupon. Those fields, with the shared connection con and the
 * reused da, ds and cmd members, carry values from the mode branches into database writes that run
 * only after the bill is confirmed Pending. Each write opens and closes con on its own, so a
 * failure part way leaves earlier writes in place. On success the form is cleared and the pending
 * bill combo is rebound.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;
using System.Management;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Settles the bill chosen in cmbBillNo. It first turns the form into a set of amount
        /// fields: cash, card, cheque, customer credit, transfer, loyalty card, ACR and coupon.
        /// When the grid holds exactly one row and a mode is chosen, it checks that the bill is
        /// still pending. It then writes, in order: cash in hand, day book entry, bill print row,
        /// billing status, the customer on the bill, the customer value and the receivable record.
        /// Finally it clears the form and reloads the pending bill list.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The settlement date comes from the MDI parent's title: the first run of three digit
            // groups separated by slashes. If there is no such run, the match value is empty and
            // the Convert.ToDateTime calls on it throw inside the try below. The first of those
            // calls comes just before the cash in hand update, so nothing is written by then.
            string chnk = MdiParent.Text;
            // The pattern is not anchored and each group takes any number of digits. A title such
            // as "Billing - 05/06/2024" yields "05/06/2024", and a run like "1/2/3/4" yields
            // "1/2/3". Which group is the day and which the month is decided later by
            // Convert.ToDateTime under the current culture, not by this pattern.
            Regex r1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            // settdate is kept as text and converted again at each use below: the check before the
            // cash update, Sett_Date, Received_Date and the reload filter. All of these parse the
            // same text with the same culture, so they all yield the same date.
            string settdate = r1.Match(chnk).Value;

            // msmode mirrors the split-payment checkbox as "Y" or "N". In this handler it is read
            // only in the branch for an empty mode combo.
            if (chkMSMode.Checked)
            {
                msmode = "Y";
            }
            else
            {
                msmode = "N";
            }

            // Maps the chosen description to its settlement mode code. Only the coupon branch
            // below tests this code; the other branches compare the description text itself. The
            // query runs before the try block, so a database error here is not caught by the
            // handlers at the end of this method. Fill opens and closes a closed connection by
            // itself.
            string setcmd = "select Settlement_Mode from APOS_Settlement_Master where Description=@Description";
            // da and ds are form-level members, and each later query assigns a fresh adapter and
            // dataset to them. The lookup's result therefore survives only through getsettmode,
            // which is set from it just below.
            da = new SqlDataAdapter(setcmd, con);
            // The key is the trimmed combo text, the same text the branch tests below compare, so
            // the lookup and the branching see one value.
            da.SelectCommand.Parameters.AddWithValue("@Description", cmbSMode.Text.Trim());
            ds = new DataSet();
            da.Fill(ds, "APOS_Settlement_Master");

            // If several master rows share the description, only the first row returned supplies
            // the code.
            if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
            {
                // ToString on a database null gives an empty string, the same result as having no
                // matching row at all.
                getsettmode = ds.Tables["APOS_Settlement_Master"].Rows[0]["Settlement_Mode"].ToString();
            }
            else
            {
                getsettmode = "";
            }

            // An empty mode combo means either a split payment (checkbox ticked) or nothing
            // selected. A non-empty combo always takes the single-mode branches, even when the
            // checkbox is ticked.
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
            {
                // msmode was set from the same checkbox just above, so this test is equivalent to
                // testing chkMSMode.Checked directly.
                if (msmode == "Y")
                {
                    if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                    {
                        cashpayment = "0.00";
                    }
                    else
                    {
                        cashpayment = txtCash.Text.Trim();
                    }

                    // Only the cash part of a split payment is added to the day's cash in hand.
                    bchand1 = cashpayment;
                    // "MS" is the settlement mode that the day book, bill print and receivable
                    // rows receive for a split payment.
                    settmode = "MS";

                    // txtCredit feeds ccredit, which is written to the CBCard, Credit_Card and
                    // CrCard_Amt columns, so this box carries the card part of a split payment.
                    if (string.IsNullOrEmpty(txtCredit.Text.Trim()))
                    {
                        ccredit = "0.00";
                    }
                    else
                    {
                        ccredit = txtCredit.Text.Trim();
                    }

                    // txtCustCredit feeds custcredit, which is written to the Credit, Cust_Credit
                    // and Credit_Amt columns.
                    if (string.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                    {
                        custcredit = "0.00";
                    }
                    else
                    {
                        custcredit = txtCustCredit.Text.Trim();
                    }

                    // The cheque part stays text here so the blank check can apply. It is parsed
                    // into the double cheque a few lines below.
                    if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                    {
                        cheque1 = "0.00";
                    }
                    else
                    {
                        cheque1 = txtCheque.Text.Trim();
                    }

                    // txtTAmt feeds tranamt, which goes to the Transfer_Amt column of the day
                    // book, bill print and receivable rows.
                    if (string.IsNullOrEmpty(txtTAmt.Text.Trim()))
                    {
                        tranamt = "0.00";
                    }
                    else
                    {
                        tranamt = txtTAmt.Text.Trim();
                    }

                    // This is the first parse of a split amount, and it sits outside the try
                    // block. A FormatException from here or from the sum below ends the handler
                    // before any database call, with no message from this method's own handlers.
                    cheque = Convert.ToDouble(cheque1);
                    // A split payment has no box for loyalty card, ACR or coupon. Those parts are
                    // forced to zero so that values left from an earlier save are not written with
                    // this bill.
                    llcard = "0.00";
                    acr = "0.00";
                    pbcoupon = "0.00";

                    // The settled amount is transfer + cheque + card + customer credit + cash.
                    // Example: cash 500, card 300, cheque 200 and the rest 0 give "1000". The
                    // result comes from double.ToString(), so it has no fixed two decimals
                    // ("1000", not "1000.00").
                    settamount = (Convert.ToDouble(tranamt) + Convert.ToDouble(cheque1) + Convert.ToDouble(ccredit) + Convert.ToDouble(custcredit) + Convert.ToDouble(cashpayment)).ToString();
                }
                else
                {
                    // With nothing chosen at all, every amount is zeroed. The check further down
                    // then shows "Please select settlement Mode" before anything is written.
                    settmode = "";
                    settamount = "0.00";
                    cashpayment = "0.00";
                    ccredit = "0.00";
                    custcredit = "0.00";
                    cheque1 = "0.00";
                    tranamt = "0.00";
                    // cheque, llcard, acr and pbcoupon are not reset on this path. Nothing is
                    // written when no mode is chosen, so their old values never reach the database
                    // from here.
                    bchand1 = "0.00";
                }
            }
            else if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
            {
                // Sett_Mode is stored as the combo description, not as the master code.
                settmode = cmbSMode.Text.Trim();
                // In cash mode the whole bill amount is both the cash part and the addition to
                // cash in hand. Example: a 1200.00 bill with 2500.00 already on hand leaves
                // 3700.00 after the cash-in-hand update.
                cashpayment = txtTSBAmt.Text.Trim();
                bchand1 = txtTSBAmt.Text.Trim();
                ccredit = "0.00";
                custcredit = "0.00";
                // cheque is held as a double while the other amounts are strings. AddWithValue
                // therefore sends the cheque amount as a float and the others as text.
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                offer = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                // The amount is passed on as typed, without parsing.
                settamount = txtTSBAmt.Text.Trim();
            }
            else if (cmbSMode.Text.Trim().Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
            {
                // Cheque mode keeps bchand1 at "0.00", so the cash-in-hand row is rewritten with
                // its own value and the bill amount lands only in the cheque columns.
                settmode = cmbSMode.Text.Trim();
                // This parse runs before the try block. Non-numeric text throws a FormatException
                // that this method does not catch.
                cheque = Convert.ToDouble(txtTSBAmt.Text.Trim());
                // settamount keeps the typed text while cheque holds the parsed number. The Amount
                // and Sett_BillAmt columns get the text, and the cheque columns get the number.
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }
            else if (cmbSMode.Text.Trim().Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
            {
                // The card amount goes to ccredit, the same field that carries the card part of a
                // split payment. cheque is reset to 0 so a cheque amount from an earlier save is
                // not written again.
                settmode = cmbSMode.Text.Trim();
                ccredit = txtTSBAmt.Text.Trim();
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }
            else if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
            {
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                // llcard is written to Loyalty_Card in the day book row and to Loyality_Card in
                // the bill print and receivable rows.
                llcard = txtTSBAmt.Text.Trim();
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }
            else if (cmbSMode.Text.Trim().Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
            {
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = txtTSBAmt.Text.Trim();
                offer = "0.00";
            }
            else if (getsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
            {
                settmode = cmbSMode.Text.Trim();
                ccredit = "0.00";
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                // The coupon amount reaches only the Paid_Coupon columns of the bill print and
                // receivable rows. The day book update has no coupon column, so there it appears
                // only in Amount.
                pbcoupon = txtTSBAmt.Text.Trim();
                acr = "0.00";
                offer = "0.00";
            }
            else
            {
                settmode = cmbSMode.Text.Trim();
                custcredit = txtTSBAmt.Text.Trim();
                settamount = txtTSBAmt.Text.Trim();
                bchand1 = "0.00";
                cashpayment = "0.00";
                ccredit = "0.00";
                cheque = 0;
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                offer = "0.00";
            }

            // Both branches assign the same value, so arsettmode ends equal to settmode for every
            // mode.
            if (settmode == "Credit" || settmode == "ACR")
            {
                arsettmode = settmode;
            }
            else
            {
                arsettmode = settmode;
            }

            // Trim never returns null, so both != null tests are always true. A ticked checkbox
            // gives "MS"; an unticked one gives the combo text.
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked)
            {
                checksettmode = "MS";
            }
            else if (cmbSMode.Text.Trim() != null && chkMSMode.Checked != true)
            {
                checksettmode = cmbSMode.Text.Trim();
            }
            else if (cmbSMode.Text.Trim() != null && chkMSMode.Checked)
            {
                // Example: with "Cash" chosen and the checkbox ticked, checksettmode becomes "MS"
                // here, while settmode is still "Cash" because the mode branches above followed
                // the combo.
                checksettmode = "MS";
            }

            // From here each statement opens and closes con by itself, and no transaction spans
            // them. An exception stops the sequence and leaves the earlier writes in place. The
            // finally block closes con whatever happened.
            try
            {
                // Settlement goes ahead only when the grid holds exactly one row.
                if (dataGridView1.Rows.Count == 1)
                {
                    // The three cases split on the same two inputs as the mode branches. No mode
                    // and no tick stops with a message. No mode with a tick runs the split path.
                    // Any chosen mode runs the single-mode path.
                    if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked != true)
                    {
                        // No connection is opened on this path, so the close in the finally block
                        // has nothing to do.
                        MessageBox.Show("Please select settlement Mode");
                    }
                    else if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked)
                    {
                        // The bill must still be Pending for this POS, location, session and firm.
                        // A bill already paid, or one filed under another POS, gets the same "does
                        // not Exist" message.
                        con.Open();
                        // The literal 'Pending' is part of the SQL text, while every value taken
                        // from the form goes through a parameter.
                        string cmd1 = "select Bill_No from APOS_BillPrint where " +
                            "Bill_No=@Bill_No and Bill_Status='Pending' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(cmd1, con);
                        // The bill number is the combo's visible text, so a number typed by hand
                        // is checked the same way as one picked from the bound list.
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        // defloc, session and firm are form members. Together with POS_Code they
                        // scope this check and most later statements to one POS, location, session
                        // and firm.
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        // HasRows is read before closing, because closing the connection also ends
                        // the open reader; the reader is never iterated. Closing here lets the
                        // next command reopen con.
                        bool billExists = dr != null && dr.HasRows;
                        con.Close();
                        if (billExists)
                        {
                            // APOS_Billing is read only for the bill's date. The amount settled
                            // comes from the form, not from this table.
                            string cmd2 = "select Date from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(cmd2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            // Because con was opened by hand, Fill leaves it open. The Close after
                            // Fill returns con to the closed state that the next step expects.
                            da.Fill(ds, "APOS_Billing");
                            con.Close();
                            // Rows[0] throws if APOS_Billing has no row for the bill. Nothing has
                            // been written yet at that point, and the error shows under the "Error
                            // 4022" caption.
                            DataRow dr1 = ds.Tables["APOS_Billing"].Rows[0];
                            // Date becomes text under the current culture and is parsed back the
                            // same way below. A null Date gives an empty string, which
                            // Convert.ToDateTime rejects with a FormatException shown under "Error
                            // 4022" before anything is written.
                            bdate = dr1["Date"].ToString();

                            // The cash-in-hand row is found by the bill's own date, not the
                            // settlement date. A bill settled on a later day therefore adds its
                            // cash to the day it was billed. Rows[0] throws when that day has no
                            // row, which is still before any write.
                            string cmd4 = "select Date,CashIn_Hand,POS_Code from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(cmd4, con);
                            // The parameter is a DateTime, so the server compares this value with
                            // the Date column as a date, not as text.
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(bdate));
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_DayBook_CashHand");
                            con.Close();
                            DataRow dr2 = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            pos = dr2["POS_Code"].ToString();
                            cashHand = dr2["CashIn_Hand"].ToString();
                            sdate = dr2["Date"].ToString();

                            // New cash in hand = stored value + cash part, with two decimals.
                            // Example: 2500.00 on hand plus 750 cash gives "3250.00". For non-cash
                            // modes bchand1 is "0.00", so the row is rewritten unchanged.
                            // The settlement date is parsed first, so a missing date stops here.
                            Convert.ToDateTime(settdate);
                            // ToString("0.00") rounds the double sum to two places using the
                            // current culture's decimal separator. The result is sent to
                            // CashIn_Hand as text.
                            cash3 = (Convert.ToDouble(cashHand) + (Convert.ToDouble(bchand1))).ToString("0.00");

                            // The update uses the same bill date and scope as the lookup, so it
                            // rewrites the row that was just read.
                            string cmd5 = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where " +
                                            "POS_Code=@POS_Code and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cmd5, con);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", cash3);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(bdate));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            // This is the first write. The bill stays Pending until the bill print
                            // update further down. If a later step throws before that update, the
                            // pending check still passes on the next save, and bchand1 is added to
                            // the cash in hand again.
                            cmd.ExecuteNonQuery();
                            con.Close();



                            // The day book row is found by Narration equal to the bill number.
                            // Wallet and Pay_Amount are always written as zero. The affected-row
                            // count is not read, so the sequence continues even when no row
                            // matched.
                            string cmd6 = "update APOS_DayBook_Management set Settlement_Mode=@Settlement_Mode,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque," +
                                 "Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Amount=@Amount,Pay_Amount=@Pay_Amount," +
                                 "Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // Every part column is written in one statement, zeros included, so
                            // the day book row keeps no amounts from an earlier mode choice for
                            // this bill.
                            cmd = new SqlCommand(cmd6, con);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            // Amount receives settamount: the typed bill amount for a single mode,
                            // or the computed sum of the parts for a split payment.
                            cmd.Parameters.AddWithValue("@Amount", settamount);
                            cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            // The day book row is found only when its Narration equals the trimmed
                            // bill number exactly.
                            cmd.Parameters.AddWithValue("@Narration", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // txtVoucher is read only after this call, in the bill print update
                            // below.
                            GETVOUCHERCURRSERIES();

                            // |||||||||||| APOS_BILL PRINT ||||||||||||| 
                            string cmd8 = "update APOS_BillPrint set Voucher_No=@Voucher_No,Sett_Mode=@Sett_Mode,Sett_Type=@Sett_Type,Sett_BillAmt=@Sett_BillAmt,Cash=@Cash,Credit_Card=@Credit_Card,Cheque=@Cheque," +
                                "Cheque_No=@Cheque_No,CBank_Name=@CBank_Name,Cust_Credit=@Cust_Credit,Transfer_Amt=@Transfer_Amt,TBank_Name=@TBank_Name,Loyality_Card=@Loyality_Card," +
                                            "ACR=@ACR,Paid_Coupon=@Paid_Coupon,Card_No=@Card_No,Sett_Date=@Sett_Date,Remark=@Remark,Bill_Status=@Bill_Status where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            // Setting Bill_Status to Paid takes the bill out of the pending check
                            // above, so saving the same bill again reports "Bill No. does not
                            // Exist". The settlement date is parsed here using the current
                            // culture's date order.
                            cmd = new SqlCommand(cmd8, con);
                            cmd.Parameters.AddWithValue("@Voucher_No", txtVoucher.Text.Trim());
                            cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                            // Sett_Type is fixed to "Bill" for every settlement made by this
                            // handler.
                            cmd.Parameters.AddWithValue("@Sett_Type", "Bill");
                            cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            // The cheque number, cheque bank and transfer bank boxes are written
                            // for every mode, so whatever they hold is stored even for a cash or
                            // card settlement.
                            cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbCBank.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Card_No", label42.Text.Trim());
                            // Sett_Date is the date from the MDI title, which can differ from the
                            // bill date used for the cash-in-hand row.
                            cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(settdate));
                            cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                            // This statement ends the bill's Pending state for the pending check
                            // and for the reload queries below.
                            cmd.Parameters.AddWithValue("@Bill_Status", "Paid");
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();


                            // ||||||||||| APOS_BILLING |||||||||||||||

                            string cmd9 = "update APOS_Billing set Bill_Status=@Bill_Status where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // Keeps APOS_Billing's status in step with the bill print row.
                            cmd = new SqlCommand(cmd9, con);
                            // Only the status changes in APOS_Billing. Its Date, read earlier, is
                            // left as it was.
                            cmd.Parameters.AddWithValue("@Bill_Status", "Paid");
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // |||||||||||| APOS_CUST_BILLINFO |||||||||||| 
                            string cmd10 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name where Bill_No=@Bill_No and " +
                                           "POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cmd10, con);
                            // The customer code and name come from the form and replace what
                            // APOS_CustBill held for the bill. Blank boxes store blank values.
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // setmemval is not assigned in this handler. Whatever value the form
                            // holds at this moment is written to the customer row.
                            string cmd11 = "update APOS_Customer set Value=@Value where Cust_Code=@Cust_Code";
                            cmd = new SqlCommand(cmd11, con);
                            cmd.Parameters.AddWithValue("@Value", setmemval);
                            // The customer row is found by code alone, with no POS, location,
                            // session or firm filter, unlike the bill statements above.
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The receivable record uses the bill number as AR_ReceiptNo. Unlike
                            // the other lookups, it does not filter by location.
                            con.Open();
                            // con is opened before the command runs because ExecuteReader needs an
                            // open connection. Unlike Fill, a command does not open the connection
                            // by itself.
                            string cmd13 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cmd13, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // As with the pending check, only HasRows is read, and the reader is
                            // ended by the Close that follows.
                            SqlDataReader dr3 = cmd.ExecuteReader();
                            bool receiptExists = dr3 != null && dr3.HasRows;
                            con.Close();
                            // For an existing record, the amounts, customer and status are
                            // overwritten, but Received_Date keeps its first value. A new record
                            // takes the settlement date as Received_Date.
                            if (receiptExists)
                            {
                                // The update sets the same amount columns as the insert below and
                                // keys the row by receipt number, POS, session and firm.
                                string cmd12 = "update APOS_AR_CustSettlement set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Credit_Amt=@Credit_Amt,Transfer_Amt=@Transfer_Amt," +
                                                "Settlement_Mode=@Settlement_Mode,Loyality_Card=@Loyality_Card,ACR=@ACR,Paid_Coupon=@Paid_Coupon,Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(cmd12, con);
                                cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                                cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // The insert stores POS_Code, Session and Firm but no location,
                                // which matches the lookup's filter. A later save of the same bill
                                // number therefore finds this row and updates it.
                                string cmd12 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Loyality_Card,ACR,Paid_Coupon,Status,POS_Code,Session,Firm)" +
                                    "values(@AR_ReceiptNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@Loyality_Card,@ACR,@Paid_Coupon,@Status,@POS_Code,@Session,@Firm)";
                                cmd = new SqlCommand(cmd12, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(settdate));
                                cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // The success message appears before the form is cleared and the list
                            // is reloaded. An error during the reload is therefore shown after the
                            // user has already been told the bill is settled.
                            MessageBox.Show("Bill Settled Successfully");


                            //--------------- FILL CONTROLS ---------------
                            txtGrossPay.Text = "";
                            txtBalAmt.Text = "";
                            cmbSMode.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtChequeNo.Text = "";
                            cmbCBank.Text = "";
                            txtTAmt.Text = "";
                            cmbTBName.Text = "";
                            txtRemark.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtCash.Text = "";
                            txtCredit.Text = "";
                            txtCustCredit.Text = "";
                            txtCheque.Text = "";
                            cmbBillNo.Text = "";
                            // The two amount boxes are reset to "0.00" rather than blank, so they
                            // read as zero amounts until new values are entered.
                            txtSAmt.Text = "0.00";
                            txtTSBAmt.Text = "0.00";
                            label42.Text = "";
                            label43.Text = "";
                            // Unticks the split-payment box. The single-mode path below leaves the
                            // checkbox as it is.
                            chkMSMode.Checked = false;
                            // The grid rows are removed here. The one-row check at the top of the
                            // try block reads this same grid.
                            dataGridView1.Rows.Clear();

                            // Level "T" users see every pending bill of the POS; other users see
                            // only bills dated on the settlement day.
                            if (userlevel == "T")
                            {
                                string cmd14 = "select Bill_No from APOS_BillPrint where " +
                                               "POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                                // This query has no date filter, so bills from earlier days that
                                // are still pending are listed as well.
                                da = new SqlDataAdapter(cmd14, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                // Fill opens and closes con by itself, since the connection is
                                // closed at this point.
                                da.Fill(ds, "APOS_BillPrint");
                                // When no bill is pending, DataSource is left as it was. Any list
                                // bound earlier, which may still show the bill just settled, stays
                                // in the combo.
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    // The combo is bound to a new DataTable each time, and
                                    // DisplayMember shows its Bill_No column.
                                    cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                    cmbBillNo.DisplayMember = "Bill_No";
                                    // No bill is preselected, so the operator has to pick the next
                                    // one.
                                    cmbBillNo.SelectedIndex = -1;
                                }
                            }
                            else
                            {
                                // The Date parameter here is the settlement date, whereas the
                                // cash-in-hand lookup above used the bill's own date.
                                string cmd14 = "select Bill_No from APOS_BillPrint where " +
                                                "POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(cmd14, con);
                                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(settdate));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_BillPrint");
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                    cmbBillNo.DisplayMember = "Bill_No";
                                    // As in the other branch, clearing the selection keeps the
                                    // combo text empty until a bill is picked.
                                    cmbBillNo.SelectedIndex = -1;
                                }
                            }
                        }
                        // billExists is fixed by the pending check, so this message appears only
                        // when nothing was written.
                        if (!billExists)
                        {
                            MessageBox.Show("Bill No. does not Exist");
                        }
                    }
                    else
                    {
                        // Single-mode path, for a chosen combo mode with or without the checkbox.
                        // It repeats the split-payment steps above.
                        con.Open();
                        // The pending check is the same as the split path's: same table, same five
                        // filters and the same HasRows test.
                        string cmd1 = "select Bill_No from APOS_BillPrint where " +
                            "Bill_No=@Bill_No and Bill_Status='Pending' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(cmd1, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        bool billExists = dr != null && dr.HasRows;
                        con.Close();
                        // From here the writes match the split path one for one, and only the
                        // values set by the mode branch differ. A change to one path's SQL or
                        // parameter list has to be made in the other as well.
                        if (billExists)
                        {
                            string cmd2 = "select Date from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(cmd2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Billing");
                            con.Close();
                            DataRow dr1 = ds.Tables["APOS_Billing"].Rows[0];
                            bdate = dr1["Date"].ToString();

                            string cmd4 = "select Date,CashIn_Hand,POS_Code from APOS_DayBook_CashHand where Date=@Date and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(cmd4, con);
                            // As in the split path, the bill's date, not the settlement date,
                            // locates the cash-in-hand row.
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(bdate));
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_DayBook_CashHand");
                            con.Close();
                            DataRow dr2 = ds.Tables["APOS_DayBook_CashHand"].Rows[0];
                            pos = dr2["POS_Code"].ToString();
                            cashHand = dr2["CashIn_Hand"].ToString();
                            sdate = dr2["Date"].ToString();

                            // Parsing settdate before the cash update makes a missing title date
                            // fail before the first write on this path as well.
                            Convert.ToDateTime(settdate);
                            // For cash mode bchand1 is the whole bill amount, and for every other
                            // single mode it is "0.00", which rewrites the row unchanged. Example:
                            // 1800.00 on hand and a 450 cash bill give "2250.00".
                            cash3 = (Convert.ToDouble(cashHand) + (Convert.ToDouble(bchand1))).ToString("0.00");

                            string cmd5 = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where " +
                                            "POS_Code=@POS_Code and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cmd5, con);
                            cmd.Parameters.AddWithValue("@CashIn_Hand", cash3);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(bdate));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            // This is the first write of the single-mode path. Steps already done
                            // are not undone if a later one throws.
                            cmd.ExecuteNonQuery();
                            con.Close();



                            // In the split path Amount is the sum of the parts. Here Amount is the
                            // typed bill amount, and exactly one part column carries it.
                            string cmd6 = "update APOS_DayBook_Management set Settlement_Mode=@Settlement_Mode,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque," +
                                 "Credit=@Credit,Transfer_Amt=@Transfer_Amt,ACR=@ACR,Loyalty_Card=@Loyalty_Card,Wallet=@Wallet,Amount=@Amount,Pay_Amount=@Pay_Amount," +
                                 "Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cmd6, con);
                            cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@CBCard", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                            cmd.Parameters.AddWithValue("@Wallet", "0.00");
                            cmd.Parameters.AddWithValue("@Amount", settamount);
                            cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                            cmd.Parameters.AddWithValue("@Status", "Paid");
                            cmd.Parameters.AddWithValue("@Narration", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Called at the same point as in the split path: after the day book
                            // update and before the bill print update reads txtVoucher.
                            GETVOUCHERCURRSERIES();

                            // |||||||||||| APOS_BILL PRINT ||||||||||||| 
                            string cmd8 = "update APOS_BillPrint set Voucher_No=@Voucher_No,Sett_Mode=@Sett_Mode,Sett_Type=@Sett_Type,Sett_BillAmt=@Sett_BillAmt,Cash=@Cash,Credit_Card=@Credit_Card,Cheque=@Cheque," +
                                "Cheque_No=@Cheque_No,CBank_Name=@CBank_Name,Cust_Credit=@Cust_Credit,Transfer_Amt=@Transfer_Amt,TBank_Name=@TBank_Name,Loyality_Card=@Loyality_Card," +
                                            "ACR=@ACR,Paid_Coupon=@Paid_Coupon,Card_No=@Card_No,Sett_Date=@Sett_Date,Remark=@Remark,Bill_Status=@Bill_Status where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            // Bill_Status becomes Paid here. After this the bill no longer appears
                            // in the pending lists reloaded below, nor passes the pending check.
                            cmd = new SqlCommand(cmd8, con);
                            cmd.Parameters.AddWithValue("@Voucher_No", txtVoucher.Text.Trim());
                            cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                            cmd.Parameters.AddWithValue("@Sett_Type", "Bill");
                            cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                            cmd.Parameters.AddWithValue("@Cash", cashpayment);
                            cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                            cmd.Parameters.AddWithValue("@Cheque", cheque);
                            cmd.Parameters.AddWithValue("@Cheque_No", txtChequeNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@CBank_Name", cmbCBank.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                            cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                            cmd.Parameters.AddWithValue("@TBank_Name", cmbTBName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                            cmd.Parameters.AddWithValue("@ACR", acr);
                            cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                            cmd.Parameters.AddWithValue("@Card_No", label42.Text.Trim());
                            // The settlement date is parsed again. The same title text gives the
                            // same date as the parse before the cash update.
                            cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(settdate));
                            cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_Status", "Paid");
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();


                            // ||||||||||| APOS_BILLING |||||||||||||||

                            string cmd9 = "update APOS_Billing set Bill_Status=@Bill_Status where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // Keeps APOS_Billing's status matching the bill print row, as in the
                            // split path.
                            cmd = new SqlCommand(cmd9, con);
                            cmd.Parameters.AddWithValue("@Bill_Status", "Paid");
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // |||||||||||| APOS_CUST_BILLINFO |||||||||||| 
                            string cmd10 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name where Bill_No=@Bill_No and " +
                                           "POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // The customer code and name are copied from the form into
                            // APOS_CustBill whatever the chosen mode.
                            cmd = new SqlCommand(cmd10, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The customer Value update runs for every single mode and is keyed by
                            // customer code only.
                            string cmd11 = "update APOS_Customer set Value=@Value where Cust_Code=@Cust_Code";
                            cmd = new SqlCommand(cmd11, con);
                            cmd.Parameters.AddWithValue("@Value", setmemval);
                            cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // con is opened by hand because ExecuteReader needs an open
                            // connection.
                            con.Open();
                            string cmd13 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(cmd13, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr3 = cmd.ExecuteReader();
                            bool receiptExists = dr3 != null && dr3.HasRows;
                            con.Close();
                            // An existing receivable record is overwritten with this settlement's
                            // amounts. Otherwise a new record is inserted, dated with the
                            // settlement date.
                            if (receiptExists)
                            {
                                string cmd12 = "update APOS_AR_CustSettlement set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Cash_Amt=@Cash_Amt,CrCard_Amt=@CrCard_Amt,Cheque_Amt=@Cheque_Amt,Credit_Amt=@Credit_Amt,Transfer_Amt=@Transfer_Amt," +
                                                "Settlement_Mode=@Settlement_Mode,Loyality_Card=@Loyality_Card,ACR=@ACR,Paid_Coupon=@Paid_Coupon,Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(cmd12, con);
                                cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                                cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // The insert writes every part column, zeros included, so the
                                // record shows which single mode carried the amount.
                                string cmd12 = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Loyality_Card,ACR,Paid_Coupon,Status,POS_Code,Session,Firm)" +
                                    "values(@AR_ReceiptNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@Loyality_Card,@ACR,@Paid_Coupon,@Status,@POS_Code,@Session,@Firm)";
                                cmd = new SqlCommand(cmd12, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                                cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                                cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(settdate));
                                cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                                cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                                cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                                cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                                cmd.Parameters.AddWithValue("@ACR", acr);
                                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                                cmd.Parameters.AddWithValue("@Status", "Paid");
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // As in the split path, this message comes before the form is cleared
                            // and the list is reloaded.
                            MessageBox.Show("Bill Settled Successfully");


                            //--------------- FILL CONTROLS ---------------
                            txtGrossPay.Text = "";
                            txtBalAmt.Text = "";
                            cmbSMode.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtChequeNo.Text = "";
                            cmbCBank.Text = "";
                            txtTAmt.Text = "";
                            cmbTBName.Text = "";
                            txtRemark.Text = "";
                            cmbCCode.Text = "";
                            txtCName.Text = "";
                            txtCash.Text = "";
                            txtCredit.Text = "";
                            txtCustCredit.Text = "";
                            txtCheque.Text = "";
                            cmbBillNo.Text = "";
                            txtSAmt.Text = "0.00";
                            txtTSBAmt.Text = "0.00";
                            label42.Text = "";
                            label43.Text = "";
                            // Removes the grid rows, as the split path does, leaving the grid
                            // empty for the one-row check on the next save.
                            dataGridView1.Rows.Clear();

                            // The reload repeats the split path's two queries: every pending bill
                            // for level "T", and only the settlement day's pending bills
                            // otherwise.
                            if (userlevel == "T")
                            {
                                string cmd14 = "select Bill_No from APOS_BillPrint where " +
                                               "POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(cmd14, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_BillPrint");
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                    cmbBillNo.DisplayMember = "Bill_No";
                                    cmbBillNo.SelectedIndex = -1;
                                }
                            }
                            else
                            {
                                // settdate is converted once more for the Date filter. Fill opens
                                // and closes con by itself here, because con is closed at this
                                // point.
                                string cmd14 = "select Bill_No from APOS_BillPrint where " +
                                                "POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(cmd14, con);
                                da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(settdate));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_BillPrint");
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                    cmbBillNo.DisplayMember = "Bill_No";
                                    cmbBillNo.SelectedIndex = -1;
                                }
                            }
                        }
                        if (!billExists)
                        {
                            MessageBox.Show("Bill No. does not Exist");
                        }
                    }
                }
                else
                {
                    // Shown when the grid holds no rows or more than one. No database call is made
                    // on this path.
                    MessageBox.Show("Grid View Must Contain one Record");
                }
            }
            catch (SqlException sqx)
            {
                // SQL errors and all other errors get different captions, so the caption shows
                // which kind ended the sequence.
                MessageBox.Show(sqx.Message, "Error 4018", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Catches everything that is not a SqlException, such as a FormatException from
                // the Convert calls or an IndexOutOfRangeException from Rows[0] on an empty
                // result. The SqlException handler must stay first, because C# rejects a catch for
                // a derived type placed after a catch for its base type.
                MessageBox.Show(ex.Message, "Error 4022", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this is harmless after the
                // normal path's own closes.
                con.Close();
            }
        }
    }
}
