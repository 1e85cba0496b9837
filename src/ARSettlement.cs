/*
 * Records a settlement of a customer's or supplier's credit and shows what is still owed. Loading
 * reads the running date, session and firm from the owner's title and fills the POS and
 * settlement-mode lists; session and firm then scope the receipt series, the rows and the balance.
 * Entering a code in either party box clears the other box and reruns PARTYBIND, which loads the
 * name, the party's rows and its balance. Saving checks the input, draws a receipt number from a
 * stored procedure, inserts one row and rebinds. The shared connection is opened only around each
 * save command and closed again in each finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// AR Settlement: settles the credit of a customer (or the purchases on credit from a supplier)
    /// in part or in full; ARSettlement.Delegates.cs holds its delegates. The lookup list (ListofUser) fills
    /// its supplier and customer codes. Each settlement is a row of APOS_AR_CustSettlement, where
    /// the bills and purchase entries keep what was given or taken on credit (Credit_Amt): a
    /// customer's receipt goes to CR (type ARRECEIPT, numbered from the AR Receipt series), a
    /// payment to a supplier to DR (type ASPAYMENT, AS Receipt series). The balance is the credit
    /// less what was settled, over the rows of the session and firm that are not cancelled.
    /// </summary>
    public partial class ARSettlement : Form
    {
        /// <summary>
        /// Holds its own SqlConnection, built from the connection string of DataLAccess; Fill opens
        /// and closes it by itself, while the save commands open it explicitly.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared scratch objects; each query assigns a fresh adapter and data set before filling.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Title text handed to the lookup form, set just before each help window opens.
        /// </summary>
        public string str;
        /// <summary>
        /// All three come from the owner's title in ARSettlement_Load; session and firm filter the
        /// receipt series, the settlement rows and the balance, and date seeds the date picker.
        /// </summary>
        public string date;
        public string session;
        public string firm;

        public ARSettlement()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the supplier code and ignores desc, since a changed code fires txtSCode_TextChanged
        /// and PARTYBIND reads the name from the database.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtSCode.Text = code;
        }

        /// <summary>
        /// Customer counterpart of PassValue; filling txtCCode also clears the supplier code.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            txtCCode.Text = code;
        }

        /// <summary>
        /// The owner (Login) carries the running date, firm and session in its title, as for the
        /// day book.
        /// </summary>
        private void ARSettlement_Load(object sender, EventArgs e)
        {
            try
            {
                // Needs an owner: with none this throws, the general catch shows the message, and
                // the lists stay empty.
                string frm1 = this.Owner.Text;
                // Match yields an empty string when the title has no digits/digits/digits run;
                // Convert.ToDateTime then throws, and the POS and mode lists are never filled.
                date = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(frm1).Value;
                // Searches from the second dash of the first "--" onward for digits-dash-digits;
                // without "--", IndexOf gives -1 and the whole title is searched.
                session = new Regex(@"(\d+)[-](\d+)").Match(frm1.Substring(frm1.IndexOf("--") + 1)).Value;
                // Takes the shortest text between "->" and "-@-", trimmed; with no match, firm
                // becomes empty.
                firm = Regex.Match(frm1, @"->(.*?)-@-").Groups[1].Value.Trim();
                dateTimePicker1.Value = Convert.ToDateTime(date);
                da = new SqlDataAdapter("select POS_Code from APOS_SaleInfo where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // With no POS for this firm, cmbPOS stays empty, and a save then asks the receipt
                // series for an empty location.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                da = new SqlDataAdapter("select Description from APOS_Settlement_Master", con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSMode.DisplayMember = "Description";
                    // No mode is preselected, so btnSave refuses to save until one is chosen.
                    cmbSMode.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill already closes a connection it opened itself, so this close does nothing
                // unless something left con open.
                con.Close();
            }
        }

        private void btnSHelp_Click(object sender, EventArgs e)
        {
            // Both help buttons pass the same arguments, and the lookup form receives this form in
            // its constructor; only the title text differs.
            str = "Supplier Code Help for AR Settlement";
            ListofUser ls = new ListofUser(this);
            delPassData1 del = new delPassData1(ls.TXTSSNData);
            del(str, cmbPOS, firm, session);
            ls.Owner = this;
            ls.Show();
        }

        private void btnCHelp_Click(object sender, EventArgs e)
        {
            str = "Customer Code Help for AR Settlement";
            ListofUser ls = new ListofUser(this);
            delPassData del = new delPassData(ls.TXTSSNData);
            del(str, cmbPOS, firm, session);
            ls.Owner = this;
            ls.Show();
        }

        /// <summary>One party at a time: a customer code clears the supplier code and the other way round.</summary>
        private void txtCCode_TextChanged(object sender, EventArgs e)
        {
            // Clearing the supplier box fires txtSCode_TextChanged, which runs PARTYBIND too, so
            // switching party binds twice; that handler sees an empty supplier code and leaves
            // this one alone.
            if (txtCCode.Text.Trim().Length > 0)
            {
                txtSCode.Text = "";
            }
            PARTYBIND();
        }

        private void txtSCode_TextChanged(object sender, EventArgs e)
        {
            // Mirror of txtCCode_TextChanged; with both boxes empty, PARTYBIND still runs and
            // blanks the balance.
            if (txtSCode.Text.Trim().Length > 0)
            {
                txtCCode.Text = "";
            }
            PARTYBIND();
        }

        /// <summary>
        /// Shows the party's name, its settlement rows and the balance still to settle.
        /// </summary>
        private void PARTYBIND()
        {
            try
            {
                // The customer code wins when filled; the TextChanged handlers keep only one box
                // filled anyway.
                bool customer = txtCCode.Text.Trim().Length > 0;
                string code = customer ? txtCCode.Text.Trim() : txtSCode.Text.Trim();
                string sql = customer ? "select Cust_Name from APOS_Customer where Cust_Code=@Code" : "select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Code";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Code", code);
                ds = new DataSet();
                da.Fill(ds);
                // An unknown code leaves the name blank rather than failing.
                txtName.Text = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][0].ToString() : "";

                // The Settled column is CR for a customer and DR for a supplier, and Cust_Code
                // holds either kind of code. Unlike the balance, the grid also lists cancelled
                // rows.
                sql = "select Received_Date,AR_ReceiptNo,Settlement_Mode,Credit_Amt," + (customer ? "CR" : "DR") + " as Settled,Status from APOS_AR_CustSettlement where Cust_Code=@Code and Session=@Session and Firm=@Firm order by Received_Date";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Code", code);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dgvAR.DataSource = dt;
                dgvAR.ClearSelection();

                // Balance is credit minus settled over the non-cancelled rows, and the outer
                // ISNULL turns no rows into 0. For example, credit rows totalling 500 and receipts
                // of 200 and 100 give 200.
                sql = "select ISNULL(SUM(ISNULL(Credit_Amt,0)),0)-ISNULL(SUM(ISNULL(" + (customer ? "CR" : "DR") + ",0)),0) as Balance from APOS_AR_CustSettlement where Cust_Code=@Code and ISNULL(Status,'')<>'Cancelled' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Code", code);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no code the balance is blank; otherwise it is shown with two decimals, so
                // 200 becomes 200.00.
                txtBalance.Text = code.Length == 0 ? "" : Convert.ToDouble(ds.Tables[0].Rows[0]["Balance"]).ToString("0.00");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool customer = txtCCode.Text.Trim().Length > 0;
                string code = customer ? txtCCode.Text.Trim() : txtSCode.Text.Trim();
                double amount;
                // Checks run in the order party, mode, amount, and the first failure stops the
                // save with a hint at that control.
                if (code.Length == 0)
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Customer or Supplier Code", txtCCode);
                    txtCCode.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Settlement Mode", cmbSMode);
                    cmbSMode.Focus();
                }
                else if (!double.TryParse(txtAmount.Text.Trim(), out amount) || amount <= 0)
                {
                    MessageBox.Show("Please Enter Amount");
                    txtAmount.Focus();
                }
                else
                {
                    // The receipt number comes from the AR (customer) or AS (supplier) receipt
                    // series of this POS, set up in Reference No. Setup, and advances it.
                    cmd = new SqlCommand("GETRECEIPTCURRSERIES", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Transaction_Description", customer ? "AR Receipt" : "AS Receipt");
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                    // ExecuteNonQuery needs an open connection, unlike Fill; if it throws, the
                    // finally block closes it.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A NULL output becomes an empty string, which is caught below, so a POS
                    // without a set-up series saves nothing.
                    string refno = cmd.Parameters["@CurrNo"].Value.ToString();
                    if (string.IsNullOrEmpty(refno))
                    {
                        MessageBox.Show("Please Set Reference No. for " + (customer ? "AR Receipt" : "AS Receipt"));
                        return;
                    }
                    // Maps the shown description to its Settlement_Mode code; an unknown
                    // description gives an empty code and puts 0.00 in all four mode columns.
                    da = new SqlDataAdapter("select Settlement_Mode from APOS_Settlement_Master where Description=@Description", con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", cmbSMode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds);
                    string settmode = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Settlement_Mode"].ToString() : "";
                    // Every amount is sent as text with two decimals, so 1234.5 becomes 1234.50.
                    string amt = amount.ToString("0.00");

                    string insert = "insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Credit_Amt,Transfer_Amt,Type,DR,CR,ReconStatus,Status,POS_Code,Session,Firm)values(@AR_ReceiptNo,@Cust_Code,@Cust_Name,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Credit_Amt,@Transfer_Amt,@Type,@DR,@CR,@ReconStatus,@Status,@POS_Code,@Session,@Firm)";
                    cmd = new SqlCommand(insert, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", refno);
                    cmd.Parameters.AddWithValue("@Cust_Code", code);
                    cmd.Parameters.AddWithValue("@Cust_Name", txtName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Received_Date", dateTimePicker1.Value.Date);
                    // At most one mode column receives the amount, chosen by the full mode text;
                    // the two modes starting with "B - " are told apart by the rest of that text.
                    cmd.Parameters.AddWithValue("@Cash_Amt", settmode.Equals("C - CASH PAYMENT") ? amt : "0.00");
                    cmd.Parameters.AddWithValue("@CrCard_Amt", settmode.Equals("R - CREDIT CARD") ? amt : "0.00");
                    cmd.Parameters.AddWithValue("@Cheque_Amt", settmode.Equals("B - BANKER CHEQUE") ? amt : "0.00");
                    // Credit_Amt stays 0 on settlement rows, so a row lowers the balance only
                    // through CR or DR: a balance of 200 and a receipt of 50 leave 150.
                    cmd.Parameters.AddWithValue("@Credit_Amt", "0.00");
                    cmd.Parameters.AddWithValue("@Transfer_Amt", settmode.Equals("B - BANK TRANSFER") ? amt : "0.00");
                    cmd.Parameters.AddWithValue("@Type", customer ? "ARRECEIPT" : "ASPAYMENT");
                    // A customer receipt fills CR and a supplier payment fills DR, matching the
                    // Settled column that PARTYBIND picks.
                    cmd.Parameters.AddWithValue("@DR", customer ? "0.00" : amt);
                    cmd.Parameters.AddWithValue("@CR", customer ? amt : "0.00");
                    cmd.Parameters.AddWithValue("@ReconStatus", "N");
                    // Paid is not Cancelled, so the new row counts in the balance at once.
                    cmd.Parameters.AddWithValue("@Status", "Paid");
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("Settlement Saved Successfully. Receipt No. " + refno);
                    // Clears the entry and rebinds, so the new row and the reduced balance show.
                    txtAmount.Text = "";
                    cmbSMode.SelectedIndex = -1;
                    PARTYBIND();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys such as Backspace, and a single decimal point; a second
            // point is dropped.
            if (e.KeyChar == '.')
            {
                if (txtAmount.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes only on OK; Cancel leaves the form open with any typed entry.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
