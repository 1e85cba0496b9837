/*
 * Returns a finished bill to Pending, either by undoing a paid bill's settlement (btnOk_Click,
 * first tab) or by restoring a cancelled bill (btnUBOk_Click, second tab). Both handlers take the
 * bill and POS from combos on their tab and share form-level fields: the connection con, the
 * adapter da, the dataset ds, the command cmd and the context values defloc, session and firm.
 * Each handler opens con, begins one SqlTransaction, attaches it to every command it runs, commits
 * after its last write and then closes the connection. Any exception is caught and shown in a
 * message box, and the finally block closes con. After a commit, each handler reloads its
 * bill-number combo from the database, so the bill it just handled no longer appears there.
 */
#region Using ...
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
#endregion

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Reverses a paid bill's settlement. It gives back the loyalty value, takes the bill's
        /// cash out of the day's cash in hand, zeroes the payment columns and returns the bill to
        /// Pending. The updates run in one transaction, so if a later step throws, closing the
        /// connection rolls back the earlier ones and the bill stays Paid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string getcash = null, getbalamt = null; 

            // Both checks return before the try, so nothing is written without a bill number and a
            // comment.
            if (string.IsNullOrEmpty(cmbUBillNo.Text.Trim()))
            {
                // The tooltip is anchored to the empty combo so the message appears beside the
                // field to fill in; at this point no connection has been opened.
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Bill No", cmbUBillNo);
                cmbUBillNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbComment.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Comment", cmbComment);
                cmbComment.Focus();
                return;
            }
            try
            {
                /*--------------------------------{Get Data From APOS_BillPrint}------------------------------*/
                string gets = "select Cash,Date,Card_No,Loyality_Card from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                // da, ds, con and cmd are fields shared with btnUBOk_Click, so each step replaces
                // them rather than keeping its own instances, and the same con carries every query
                // in both handlers.
                da = new SqlDataAdapter(gets, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                // A null location or session is sent as an empty string, because SqlClient treats
                // a parameter whose value is null as not supplied, and the query would then fail.
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // This lookup runs before the transaction, with its own open and close, so it
                // reads the bill as already committed, before any change made below.
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                // With zero rows nothing is read here and getcash stays null, yet the writes below
                // still run, matched by bill number.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Cash, card number and loyalty amount must be read here, before the
                    // APOS_BillPrint update below blanks Card_No and zeroes Cash and
                    // Loyality_Card. Moving that update earlier would restore nothing. Because
                    // those columns are cleared, a second unsettle of the same bill would add and
                    // subtract zero.
                    DataRow drw = ds.Tables["APOS_BillPrint"].Rows[0];
                    // Each column is read through ToString, so a database null becomes an empty
                    // string rather than null; the getcash == "" test below depends on that.
                    getcash = drw["Cash"].ToString();
                    // bdate holds the Date column as the DataRow's ToString renders it, and it is
                    // later handed back to SQL Server and parsed with style 103, day before month.
                    bdate = drw["Date"].ToString();
                    getmemcard = drw["Card_No"].ToString();
                    getmemamt = drw["Loyality_Card"].ToString();
                }
                // The connection is reopened here and stays open until the commit, because every
                // remaining read and write must share the transaction begun on the next line.
                con.Open();
                // While this transaction is pending, SqlClient will not run a command on con
                // unless that command's Transaction is set to it, which is why every command and
                // SelectCommand below assigns tran before it executes.
                SqlTransaction tran = con.BeginTransaction();
                //ADD AMOUNT TO MEMBER CARD
                if (!string.IsNullOrEmpty(getmemcard))
                {
                    // The loyalty step runs only when the bill carried a card number; a bill
                    // without one goes straight to the cash-in-hand read.
                    string selectloyalcust = "select Value from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                    da = new SqlDataAdapter(selectloyalcust, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                    ds = new DataSet();
                    da.SelectCommand.Transaction = tran;
                    // Fill finds the connection already open, runs the query inside tran and
                    // leaves the connection open, so the transaction carries on.
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getmemval = Convert.ToDouble(ds.Tables[0].Rows[0]["Value"].ToString());
                    }
                    else
                    {
                        getmemval = 0;
                    }
                    // The bill's loyalty amount is added back to the card's stored value. For
                    // example, a stored 120.50 plus 30.00 paid by card is written as "150.50". A
                    // card with no customer row starts from 0, but the update below then matches
                    // no row.
                    setmemval = getmemval + Convert.ToDouble(getmemamt);
                    string updateloyalty = "update APOS_Customer set Value=@Value where Cust_Identifier=@Cust_Identifier";
                    cmd = new SqlCommand(updateloyalty, con);
                    // The new value is sent as text rather than as a number, formatted with two
                    // decimals and the current culture's decimal separator.
                    cmd.Parameters.AddWithValue("@Value", setmemval.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                }
                /*--------------------------------{Get Data From APOS_DayBook_CashHand}------------------------------*/
                string gets2 = "select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                // The cash-in-hand row is matched by POS, location, session, firm and the bill's
                // own date from bdate, not today's date, so the cash comes off the day recorded on
                // the bill.
                da = new SqlDataAdapter(gets2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Date", bdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.SelectCommand.Transaction = tran;
                da.Fill(ds, "APOS_DayBook_CashHand");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row's CashIn_Hand is used. With no row getbalamt stays null,
                    // the subtraction starts from 0, and the update below matches no row.
                    getbalamt = ds.Tables["APOS_DayBook_CashHand"].Rows[0]["CashIn_Hand"].ToString();
                }
                // An empty Cash column is treated as 0.00, so the cash in hand is rewritten
                // unchanged, only reformatted to two decimals.
                if (getcash == "")
                {
                    getcash = "0.00";
                    // Example: a cash in hand of 5000 minus 0.00 is written back as "5000.00".
                    // Apart from setting getcash, this branch runs the same update as the else
                    // branch.
                    cash2 = (Convert.ToDouble(getbalamt) - Convert.ToDouble(getcash)).ToString("0.00"); 
                    string updateCashInHand = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(updateCashInHand, con);
                    cmd.Parameters.AddWithValue("@CashIn_Hand", cash2);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", bdate ?? "");
                    cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Example: a cash in hand of 5000.00 and a bill cash of 250.50 give 4749.50,
                    // written as "4749.50". The result is written as computed, even if it falls
                    // below zero.
                    cash2 = (Convert.ToDouble(getbalamt) - Convert.ToDouble(getcash)).ToString("0.00");
                    string updateCashInHand = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(updateCashInHand, con);
                    cmd.Parameters.AddWithValue("@CashIn_Hand", cash2);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", bdate ?? "");
                    cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                }
                /*--------------------------------{Update AR_CustSettlement}------------------------------*/
                string uarnum = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                // Only existence is tested, keyed by the bill number in AR_ReceiptNo; unlike the
                // bill and day-book statements, this one and its update below have no Location
                // filter.
                cmd = new SqlCommand(uarnum, con);
                cmd.Transaction = tran;
                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // Only HasRows is read, and the reader is closed before the next command runs on
                // this connection.
                SqlDataReader rdrs = cmd.ExecuteReader();
                bool has3 = rdrs != null && rdrs.HasRows;
                rdrs.Close();
                // The settlement row is keyed by AR_ReceiptNo equal to the bill number and is
                // updated only when it exists. Here every payment column is zeroed, unlike the
                // cancelled-bill restore, which resets Status alone.
                if (has3 == true)
                {
                    // Cheque_No is set to a single space rather than an empty string, and Status
                    // returns to Pending along with the zeroed amounts.
                    string updatears = "update APOS_AR_CustSettlement set Cash_Amt='0.00',CrCard_Amt='0.00',Cheque_Amt='0.00',Credit_Amt='0.00',Cheque_No=' ', Transfer_Amt='0.00',ACR='0.00',Loyality_Card='0.00',Status='Pending' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(updatears, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                }
                /*--------------------------------{Update Billing_TT}------------------------------*/
                string updatebilltt = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                // The reload after the commit filters APOS_Billing on Bill_Status 'Paid', so this
                // update is what takes the bill out of the list.
                cmd = new SqlCommand(updatebilltt, con);
                cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                /*--------------------------------{Update DayBookManagement}------------------------------*/
                string updatedaymngmnt = "update APOS_DayBook_Management set Settlement_Mode='',Cash='0.00',CBCard='0.00',Cheque='0.00',Credit='0.00',Transfer_Amt='0.00',ACR='0.00',Loyalty_Card='0.00',Wallet='0.00',Amount='0.00',Pay_Amount='0.00',Tender_Amt='0.00',Balance_Amt='0.00',Status='Pending' where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                // The day-book row holds the bill number in Narration, so it is matched by that
                // column. Settlement_Mode is emptied and every amount column, including Wallet,
                // Amount and Pay_Amount, is set to 0.00.
                cmd = new SqlCommand(updatedaymngmnt, con);
                cmd.Parameters.AddWithValue("@Narration", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                /*--------------------------------{Update BillPrint}------------------------------*/
                string updatebillprint = "update APOS_BillPrint set Bill_Status='Pending',Cash='0.00',Credit_Card='0.00',Cust_Credit='0.00',Cheque='0.00',Cheque_No=' ',CBank_Name=' ',Transfer_Amt='0.00',TBank_Name=' ',Sett_BillAmt='0.00',Sett_Mode='',ACR='0.00',Loyality_Card='0.00',Card_No='',Tender_Amt='0.00',Bal_Amt='0.00' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                // Cheque_No and the bank names get a single space, while Sett_Mode and Card_No get
                // an empty string, so code that later tests these columns has to allow for both
                // forms.
                cmd = new SqlCommand(updatebillprint, con);
                cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                /*--------------------------------{Update CustBill}------------------------------*/
                string upcustbill = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                // The customer code and name are taken from the text boxes as they stand and
                // replace the stored values; the comment is the one the check before the try
                // insists on.
                cmd = new SqlCommand(upcustbill, con);
                cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Cust_Name", txtUCName.Text.Trim());
                cmd.Parameters.AddWithValue("@Comments", cmbComment.Text.Trim());
                cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc ?? "");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                // No change above is visible to other connections until this commit. A throw at
                // any earlier point leaves every write in this handler undone.
                tran.Commit();
                con.Close();

                // The message comes after the commit, so an exception while reloading the list
                // below still shows the error box even though the unsettle is already saved.
                MessageBox.Show("Bill Unsettled Successfully");
                // Users at level "T" get every paid bill of this POS, location, session and firm.
                // Others get only bills whose Date matches date, read as dd/mm/yyyy. Only Paid
                // bills are listed, so the bill just returned to Pending drops out of the list.
                if (userlevel == "T")
                {
                    // distinct makes each bill number appear once in the combo, however many
                    // APOS_Billing rows share it.
                    string loadbillno = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Paid' and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(loadbillno, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();
                    // Binding a new table replaces the old list. With no paid bills the combo is
                    // bound to an empty table rather than unbound.
                    cmbUBillNo.DataSource = ds.Tables[0];
                    cmbUBillNo.DisplayMember = "Bill_No";
                    cmbUBillNo.ValueMember = "Bill_No";
                    cmbUBillNo.SelectedIndex = -1;
                }
                else
                {
                    string loadbillno = "select distinct Bill_No from APOS_Billing where POS_Code=@POS_Code and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(loadbillno, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    // date is a form-level value, not the bill's bdate, so these users see only
                    // the paid bills of that one day.
                    da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Billing");
                    con.Close();
                    cmbUBillNo.DataSource = ds.Tables[0];
                    cmbUBillNo.DisplayMember = "Bill_No";
                    cmbUBillNo.ValueMember = "Bill_No";
                    cmbUBillNo.SelectedIndex = -1;
                }
                // The bill number is cleared after rebinding, because SelectedIndex -1 alone may
                // leave typed text in the combo.
                cmbUBillNo.Text = "";
                // Setting DataSource to null empties the grid that showed the bill's lines, along
                // with the customer and total boxes cleared after it.
                dgvUBS.DataSource = null;
                cmbComment.Text = "";
                txtCCode.Text = "";
                txtUCName.Text = "";
                txtNTotal.Text = "";
            }
            catch (SqlException de)
            {
                de.ToString();
                // Both catch blocks show the same fixed text without the exception's message. The
                // return still runs the finally block, which closes con.
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            catch (Exception er)
            {
                er.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Closes the connection when a step throws, which rolls back the updates not yet
                // committed.
                con.Close();
            }
        }

        /// <summary>
        /// Restores a cancelled bill from the second tab. It adjusts stock for each grid line
        /// through stored procedures, then sets the bill, print, day-book, set and settlement
        /// records back to Pending. As in the unsettle path, the calls run in one transaction, so
        /// a step that throws leaves the bill cancelled and its stock as it was.
        /// </summary>
        private void btnUBOk_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole transaction, including the per-row stored procedure
            // calls, and is reset in both catch blocks and at the end of the method.
            Cursor.Current = Cursors.WaitCursor;
            // Nothing happens unless the second tab is selected; from any other tab the click only
            // sets the cursor and resets it.
            if (tabControl1.SelectedTab == tabPage2)
            {
                // There is no return here. All the work sits in the else branch, so an empty bill
                // number falls through to the cursor reset at the end.
                if (string.IsNullOrEmpty(cmbUBBillNo.Text.Trim()))
                {
                    // Unlike the unsettle path, only the bill number is checked. No comment is
                    // required, so cmbUBComments may be written empty.
                    tooltip.ToolTipTitle = "Select";
                    tooltip.Show("Please Select Bill No.", cmbUBBillNo);
                    cmbUBBillNo.Focus();
                }
                else 
                {
                    try
                    {
                        // The connection is opened once and stays open through every stored
                        // procedure call and update until the commit.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        // Each grid row is one bill line. With no rows the loop body never runs,
                        // and actions 4 and 5 below receive whatever licode already held.
                        for (int i = 0; i < dgvUBC.Rows.Count; i++)
                        {
                            // typeset and uchildtype are form-level values, so every row takes the
                            // same branch. When uchildtype is "1" or typeset is not "SET", a row
                            // goes through SP_MANAGEQOH actions 1 to 3. Otherwise it goes through
                            // SP_MANAGESETQOH actions 1 and 2. Grid columns used: 0 item code, 1
                            // description, 2 quantity (sent as all three quantity parameters), 3
                            // MRP, 8 item type.
                            if (uchildtype.Equals("1") || !typeset.Equals("SET"))
                            {
                                // Each of the three calls builds a new command with the same
                                // parameters except @Action, and for each row they run in order 1,
                                // 2, 3 before the next row starts.
                                cmd = new SqlCommand("SP_MANAGEQOH", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@Item_Code", dgvUBC.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Desc", dgvUBC.Rows[i].Cells[1].FormattedValue.ToString());
                                // Values come from FormattedValue as strings, so they are sent as
                                // text exactly as the grid displays them.
                                cmd.Parameters.AddWithValue("@imfqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfreeqty", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ItemType", dgvUBC.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvUBC.Rows[i].Cells[3].FormattedValue.ToString());
                                // typeset, uchildtype and samemrp are the same form-level values
                                // for every row and every action.
                                cmd.Parameters.AddWithValue("@TypeSet", typeset);
                                cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                                cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();

                                cmd = new SqlCommand("SP_MANAGEQOH", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "2");
                                cmd.Parameters.AddWithValue("@Item_Code", dgvUBC.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Desc", dgvUBC.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfreeqty", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ItemType", dgvUBC.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvUBC.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TypeSet", typeset);
                                cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                                cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();

                                cmd = new SqlCommand("SP_MANAGEQOH", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "3");
                                cmd.Parameters.AddWithValue("@Item_Code", dgvUBC.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Desc", dgvUBC.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfreeqty", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ItemType", dgvUBC.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvUBC.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TypeSet", typeset);
                                cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                                cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();
                            }
                            else if (typeset.Equals("SET"))
                            {
                                // A set gets two calls per row, actions 1 and 2 of
                                // SP_MANAGESETQOH, with the same parameter set as the other
                                // branch.
                                cmd = new SqlCommand("SP_MANAGESETQOH", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@Item_Code", dgvUBC.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Desc", dgvUBC.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfreeqty", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ItemType", dgvUBC.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvUBC.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TypeSet", typeset);
                                cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                                cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();

                                cmd = new SqlCommand("SP_MANAGESETQOH", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "2");
                                cmd.Parameters.AddWithValue("@Item_Code", dgvUBC.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Desc", dgvUBC.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imqoh", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@imfreeqty", dgvUBC.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ItemType", dgvUBC.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvUBC.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TypeSet", typeset);
                                cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                                cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();
                            }
                            // After the loop licode holds the last row's item code only.
                            licode = dgvUBC.Rows[i].Cells[0].FormattedValue.ToString();
                        }

                        // Actions 4 and 5 always go to SP_MANAGEQOH, even for sets. They run once,
                        // after all per-row calls, with only licode and ItemType "Billed", not
                        // once per row.
                        cmd = new SqlCommand("SP_MANAGEQOH", con);
                        // Unlike the per-row calls, these two pass no description, quantity or
                        // MRP, only the item code, the fixed ItemType and the shared context
                        // values.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "4");
                        cmd.Parameters.AddWithValue("@Item_Code", licode);
                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@TypeSet", typeset);
                        cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        cmd = new SqlCommand("SP_MANAGEQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Action 5 runs after action 4 with identical parameters apart from
                        // @Action.
                        cmd.Parameters.AddWithValue("@Action", "5");
                        cmd.Parameters.AddWithValue("@Item_Code", licode);
                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@TypeSet", typeset);
                        cmd.Parameters.AddWithValue("@UChildType", uchildtype);
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        // Settlement rows are reset only for ACR, Credit or MS settlements,
                        // compared without regard to case. Only Status changes, and the stored
                        // amounts stay.
                        if (custsett.Equals("ACR", StringComparison.InvariantCultureIgnoreCase) || custsett.Equals("Credit", StringComparison.InvariantCultureIgnoreCase) || custsett.Equals("MS", StringComparison.InvariantCultureIgnoreCase)) 
                        {
                            /*-- {Update AR_CustSettlement} ---*/
                            string uarnum = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(uarnum, con);
                            cmd.Transaction = tran;
                            // The bill and POS come from the second tab's controls, cmbUBBillNo
                            // and cmbUBPOS, not from the first tab's combos.
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader rdrs = cmd.ExecuteReader();
                            bool has3 = rdrs != null && rdrs.HasRows;
                            rdrs.Close();
                            if (has3)
                            {
                                string updatears = "update APOS_AR_CustSettlement set Status='Pending' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(updatears, con);
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();
                            }
                        }

                        /*--------------------------------{Update Billing_TT}------------------------------*/
                        string updatebilltt = "update APOS_Billing set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        // APOS_Billing is set to Pending here, but the cancelled-bill list below
                        // is read from APOS_BillPrint, so it is the next update that takes the
                        // bill out of that list.
                        cmd = new SqlCommand(updatebilltt, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        /*--------------------------------{Update BillPrint}------------------------------*/
                        string updatebillprint = "update APOS_BillPrint set Bill_Status='Pending' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        // Only the status changes here. Payment columns keep their values, unlike
                        // the unsettle path, which zeroes them.
                        cmd = new SqlCommand(updatebillprint, con);
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        // Set detail rows are updated only for sets, matched by the same bill,
                        // POS, location, session and firm under their Set-prefixed column names.
                        if (typeset.Equals("SET"))
                        {
                            string updatebillsetdetails = "update APOS_BillSetDetails set SetBillStatus=@SetBillStatus where SetBillNo=@SetBillNo and SetPOSCode=@SetPOSCode and SetLocation=@SetLocation and SetSession=@SetSession and SetFirm=@SetFirm";
                            cmd = new SqlCommand(updatebillsetdetails, con);
                            cmd.Parameters.AddWithValue("@SetBillStatus", "Pending");
                            cmd.Parameters.AddWithValue("@SetBillNo", cmbUBBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@SetPOSCode", cmbUBPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@SetLocation", defloc);
                            cmd.Parameters.AddWithValue("@SetSession", session);
                            cmd.Parameters.AddWithValue("@SetFirm", firm);
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                        /*--------------------------------{Update DayBookManagement}------------------------------*/
                        string updatedaymngmnt = "update APOS_DayBook_Management set Status='Pending' where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        // Only Status changes. The amounts and Settlement_Mode that the unsettle
                        // path clears keep their values.
                        cmd = new SqlCommand(updatedaymngmnt, con);
                        cmd.Parameters.AddWithValue("@Narration", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        /*--------------------------------{Update CustBill}------------------------------*/
                        string upcustbill = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(upcustbill, con);
                        // The customer code and name come from the second tab's text boxes and
                        // overwrite the stored values.
                        cmd.Parameters.AddWithValue("@Cust_Code", txtUBCustId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtUBCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Comments", cmbUBComments.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                        // The commit comes before the list reload, so a failure while reloading
                        // shows an error box even though the restore is saved.
                        tran.Commit();
                        con.Close();
                        // Get All Billnos To Combo : Start 5072023
                        if (userlevel == "T")
                        {
                            // con is closed at this point, so Fill opens it for the query and
                            // closes it again, and the reload runs outside any transaction. It
                            // reads APOS_BillPrint with no distinct.
                            string loadbillno = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(loadbillno, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            // With no cancelled bills left, the combo is unbound rather than bound
                            // to an empty table, unlike the unsettle path.
                            if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                cmbUBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                cmbUBBillNo.DisplayMember = "Bill_No";
                                // Only DisplayMember is set. With no ValueMember, SelectedValue
                                // returns the bound row item itself.
                                cmbUBBillNo.SelectedIndex = -1;
                            }
                            else
                            {
                                cmbUBBillNo.DataSource = null;
                            }
                        }
                        else
                        {
                            // Date is compared directly with a DateTime parameter, so only bills
                            // whose stored Date equals that value exactly, time of day included,
                            // are listed.
                            string loadbillno = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Cancelled' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(loadbillno, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                            // Here date is parsed on the client by Convert.ToDateTime with the
                            // machine's current culture. The unsettle path instead lets SQL Server
                            // read the same field as dd/mm/yyyy, so the text in date has to parse
                            // the same way both ways.
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                cmbUBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                cmbUBBillNo.DisplayMember = "Bill_No";
                                cmbUBBillNo.SelectedIndex = -1;
                            }
                            else
                            {
                                cmbUBBillNo.DataSource = null;
                            }
                        }
                        // Get All Billnos To Combo : End 5072023
                        MessageBox.Show("Bill Undo Successfully");
                        // Only the bill number and the amount box are cleared; the grid and the
                        // customer fields keep the restored bill's values.
                        cmbUBBillNo.Text = "";
                        txtUBNAmt.Text = "";
                    }
                    catch (SqlException de)
                    {
                        // The cursor is reset before the message box, so the error does not show
                        // under a wait cursor.
                        Cursor.Current = Cursors.Default;
                        // Unlike the unsettle path, the exception's own message is shown, and the
                        // caption differs between SqlException and other exceptions.
                        MessageBox.Show(de.Message, "Error 2719", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch (Exception er)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(er.Message, "Error 2724", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            // Reached on every path, including the empty bill number check, which shows only a
            // tooltip.
            Cursor.Current = Cursors.Default;
        }
    }
}
