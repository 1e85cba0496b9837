/*
 * Runs a Windows Forms screen that records, edits and cancels day-book receipts and payments for
 * one POS code, scoped by the session and firm parsed from the owner form's title. Load fills the
 * lookup combos and works out the location. Picking a type in NEW mode asks a stored procedure for
 * the next reference number. Add copies the inputs into grid row 0, and Ok turns that row into one
 * amount per settlement column, then either updates or inserts rows in the day-book and
 * bank-balance tables. Delete only sets the status of matching rows to Cancelled. Every method
 * shares one SqlConnection and one adapter/dataset pair and closes the connection in its finally
 * block, so the connection is expected to be closed between events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class DayBookMngt : Form
    {

        /// <summary>
        /// Shared command object. The save, cancel and numbering methods each replace it before
        /// use, and the numbering methods read their output parameter back from it after execution.
        /// </summary>
        private SqlCommand cmd;
        /// <summary>
        /// This initial empty connection is replaced in the constructor. Methods that open it close
        /// it again themselves or in their finally block; the adapter Fill calls open and close a
        /// closed connection on their own.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Adapter and dataset shared by nearly every query. Each query overwrites them, so any
        /// value needed later is copied into a field or a control before the next query runs.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// Used only by cmbSMode_TextChanged. The opening sums use rows dated strictly before the
        /// picker date, and the closing sums (dsCLSBAL) include the picker date itself.
        /// </summary>
        private DataSet dsOPNBAL;
        private DataSet dsCLSBAL;
        /// <summary>
        /// Supplies the connection string through CreateConnection and SqlCon in the constructor.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip shared by every validation prompt. The key and mouse handlers hide it again
        /// for the control the user goes back to.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Caption handed to the lookup forms opened from the help icons and F1.
        /// </summary>
        public string str;
        public string tamt;
        public string famt1;
        public string obal;
        public string chand;
        public string pos;
        public string Cash;
        /// <summary>
        /// getdate holds the digits/digits/digits text taken from the owner's title in Load. Load
        /// parses it into the date picker, and the print button passes it on to the voucher form.
        /// </summary>
        public string date, getdate = "";
        public string refno;
        public string prefno;
        public string type;
        /// <summary>
        /// Internal settlement code looked up from the chosen description when Ok is clicked. It is
        /// empty when no master row matches, and then the amount falls through to the credit
        /// column.
        /// </summary>
        public string getsettmode = "";
        /// <summary>
        /// defloc is the location filter for the save, cancel and cash-balance queries. It holds
        /// the POS's assigned location, or falls back to assignloc (the firm's default location)
        /// when the POS has no assignment row.
        /// </summary>
        public string defloc;
        public string assignloc;
        /// <summary>
        /// Set through SNMDATA by the caller; cashier becomes "Admin" when no name is passed.
        /// </summary>
        public string sname = "";
        public string cashier = "";
        /// <summary>
        /// Parsed from the owner's title in Load. Every query and stored procedure call is scoped
        /// by these two values.
        /// </summary>
        public string session;
        public string firm;
        /// <summary>
        /// One amount string per settlement column. btnOk_Click sets exactly one of them to the
        /// entry amount and every other one to "0.00" before writing the row.
        /// </summary>
        public string rpcash;
        public string rpcheque;
        public string rptranamt;
        public string rpcdcard;
        public string rpcredit;
        public string rpupi;
        public string rpgpay;
        public string rpphonepe;
        public string rppaytm;
        public string rpfinance;
        /// <summary>
        /// Set once in Load from the POS code selected at that moment. PassValue and the numbering
        /// procedures use this value rather than the current cmbPOS text.
        /// </summary>
        public string getposcode;
        public int no;
        public double amt;
        public double famt;
        /// <summary>
        /// Receipt and payment amounts of the entry being saved. btnOk_Click sets one from the grid
        /// and forces the other to zero, according to the day-book type.
        /// </summary>
        public double ramt;
        public double pamt;
        /// <summary>
        /// Creates the connection from the data-access helper's connection string before the
        /// controls exist, then stretches the form to the primary screen's working area, replacing
        /// the size set by the designer.
        /// </summary>
        public DayBookMngt()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }
        /// <summary>
        /// Filters one window message before normal processing; every other message passes through
        /// to the base implementation unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The first check matches the message id 0x0112 only.
            if (m.Msg == 0x0112)
            {
                // The low four bits of WParam are masked off before the comparison. For example,
                // 0xF061 & 0xFFF0 gives 0xF060, so it counts as a match too.
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF060)
                {
                    // Returning without calling base.WndProc drops the message, so default
                    // handling never runs for this command.
                    return;
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Reloads the head combo from the day-book master table; the parameter is not read. The
        /// combo is bound to the new table only when at least one row came back, so an empty result
        /// leaves the previous binding in place.
        /// </summary>
        public void DBHeader(string str)
        {
            try
            {
                string sqlquery = "select DBHead from APOS_DayBook_Master";
                da = new SqlDataAdapter(sqlquery, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DayBook_Master");
                if (ds.Tables["APOS_DayBook_Master"].Rows.Count > 0)
                {
                    cmbDBHead.DataSource = ds.Tables["APOS_DayBook_Master"];
                    cmbDBHead.DisplayMember = "DBHead";
                    // Binding a DataSource selects the first row, so the index is reset to -1 to
                    // leave the combo without a preselected head.
                    cmbDBHead.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Stores the caller's name and derives the cashier name: a null or empty name gives
        /// "Admin", and anything else is used as given.
        /// </summary>
        public void SNMDATA(string snm)
        {
            sname = snm;
            if (string.IsNullOrEmpty(sname))
            {
                cashier = "Admin";
            }
            else
            {
                cashier = sname;
            }
        }
        /// <summary>
        /// Delegate matching the reference-number lookup form's DBData method. It carries the help
        /// caption, the POS and type combos, the session and the firm.
        /// </summary>
        public delegate void delPassData(string str, ComboBox pos, ComboBox dbtype, string ssn, string fm);
        /// <summary>
        /// Opens the voucher print form. The POS combo, the date text from the owner's title, the
        /// session and the firm are handed over through the delegate before Show, so the form has
        /// them when it loads.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            VoucherPrint vp = new VoucherPrint();
            delPassData1 del1 = new delPassData1(vp.POSDATA);
            del1(cmbPOS, this.getdate, session, firm);
            vp.Show();
        }
        /// <summary>
        /// Delegate matching VoucherPrint.POSDATA, used only by the print button.
        /// </summary>
        public delegate void delPassData1(ComboBox pcode, string pdate, string ssn, string fm);
        /// <summary>
        /// Called back by the reference-number lookup with the chosen number and its date text. It
        /// shows both, then loads the stored entry that matches getposcode, that number, the type
        /// currently in cmbDBType, the session and the firm. The type must therefore already be
        /// chosen, which the lookup's callers enforce.
        /// </summary>
        public void PassValue(string refno, string dbt)
        {
            txtRefNo.Text = refno;
            // This conversion sits outside the try block, so a date string that does not parse
            // throws to the caller instead of showing the error box.
            dateTimePicker1.Value = Convert.ToDateTime(dbt);
            try
            {
                string sqlquery = "select DayBook_Head,Amount,Narration,Settlement_Mode,DayBook_Type,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK from APOS_DayBook_Management where POS_Code=@POS_Code and Reference_No=@Reference_No and DayBook_Type=@DayBook_Type and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                // Reads the text box just assigned above, so the assignment must stay ahead of
                // this line.
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", cmbDBType.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DayBook_Management");
                if (ds.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                {
                    cmbSMode.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Settlement_Mode"].ToString();
                    // The head is set before the amount on purpose: changing the head text fires
                    // cmbDBHead_TextChanged, which clears the amount and narration boxes, so
                    // filling them first would lose them.
                    cmbDBHead.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["DayBook_Head"].ToString();
                    cmbDBType.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["DayBook_Type"].ToString();
                    // Receipts keep their value in Amount and payments keep theirs in Pay_Amount.
                    // For example, a Payment row with Amount 0.00 and Pay_Amount 250.00 shows
                    // 250.00.
                    if (cmbDBType.Text.Trim().Equals("Receipt"))
                    {
                        txtAmount.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Amount"].ToString();
                    }
                    else
                    {
                        txtAmount.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Pay_Amount"].ToString();
                    }
                    txtCCCheque.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["ChequeNo"].ToString();
                    cmbCBANKNAME.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["ChequeBank"].ToString();
                    cmbTBANKNAME.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["TransferBank"].ToString();
                    cmbBANKNAME.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["CSBANK"].ToString();
                    txtNarration.Text = ds.Tables["APOS_DayBook_Management"].Rows[0]["Narration"].ToString();
                }
                else
                {
                    // With no matching row, the detail fields are cleared while the number, date
                    // and type just set stay, so the user sees that the number has no stored entry
                    // of this type.
                    cmbSMode.Text = "";
                    cmbDBHead.Text = "";
                    txtAmount.Text = "";
                    txtCCCheque.Text = "";
                    cmbCBANKNAME.Text = "";
                    cmbTBANKNAME.Text = "";
                    cmbBANKNAME.Text = "";
                    txtNarration.Text = "";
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
        /// <summary>
        /// Called back by the head lookup with the chosen head. Setting the text fires
        /// cmbDBHead_TextChanged, which clears any amount and narration already typed.
        /// </summary>
        public void PassValue1(string regno)
        {
            cmbDBHead.Text = regno;
        }
        /// <summary>
        /// Requires an owner form whose title carries the working date, session and firm. The cast
        /// to Login throws when the owner is another type; that exception lands in the general
        /// catch and skips the rest of the loading.
        /// </summary>
        private void DayBook_Mngt_Load(object sender, EventArgs e)
        {
            try
            {
                Login log1 = (Login)this.Owner;
                string frm1 = this.Owner.Text;
                // Takes the first run of digits/digits/digits in the title as the working date
                // text; with no such run, getdate is empty.
                Regex digitsOnly1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match DateMatch1 = digitsOnly1.Match(frm1);
                getdate = DateMatch1.Value;
                // Keeps the title from one character after the first "--". If the title has no
                // "--", IndexOf returns -1, and -1 + 1 = 0 keeps the whole title.
                string ss = frm1.Substring(frm1.IndexOf("--") + 1);
                // The session is the first digits-hyphen-digits run in that remainder.
                Regex digitsOnly2 = new Regex(@"(\d+)[-](\d+)");
                Match SessionMatch = digitsOnly2.Match(ss);
                session = SessionMatch.Value;
                // The firm is the text between "->" and the first "-@-" after it, trimmed. With no
                // match, Groups[1].Value is empty and every firm-filtered query finds nothing.
                string pattern = @"->(.*?)-@-";
                Match m = Regex.Match(frm1, pattern);
                firm = m.Groups[1].Value.Trim();
                // An empty or unparsable getdate throws here, so nothing after this line loads and
                // the general catch reports it.
                dateTimePicker1.Value = Convert.ToDateTime(this.getdate);
                // The opening and cash-in-hand boxes stay hidden until cmbSMode_TextChanged sees
                // the Cash settlement mode.
                label10.Visible = false;
                label11.Visible = false;
                txtOpening.Visible = false;
                txtCashInHand.Visible = false;
                txtOpening.Text = "0.00";
                txtCashInHand.Text = "0.00";
                // The grid already has its four designer columns (head, type, amount, narration);
                // btnAdd_Click and btnOk_Click address cells by these column indexes 0 to 3.
                dataGridView1.ColumnCount = 4;
                string sqlquery = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(sqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // The POS combo is bound only when the firm has POS rows, and the first one is
                // selected. Otherwise the combo stays empty and getposcode below becomes empty.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }
                getposcode = cmbPOS.Text.Trim();
                string sqlquery3 = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(sqlquery3, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSMode.DisplayMember = "Description";
                    // No settlement mode is preselected, so the user has to choose one before Ok
                    // passes validation.
                    cmbSMode.SelectedIndex = -1;
                }
                string sqlquery4 = "select DBHead from APOS_DayBook_Master";
                da = new SqlDataAdapter(sqlquery4, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DayBook_Master");
                if (ds.Tables["APOS_DayBook_Master"].Rows.Count > 0)
                {
                    cmbDBHead.DataSource = ds.Tables["APOS_DayBook_Master"];
                    cmbDBHead.DisplayMember = "DBHead";
                    cmbDBHead.SelectedIndex = -1;
                }
                // Each bank loader fills its own DataSet, so the three combos are bound to
                // separate tables and keep independent selections.
                BANKNAME();
                CBANKNAME();
                TBANKNAME();
                // The firm's default location is read first so it can serve as the fallback when
                // the POS has no assigned location.
                String sqlquery5 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sqlquery5, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                // A location assigned to this POS wins over the firm default. When neither query
                // returns a row, defloc stays null.
                string sqlquery1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sqlquery1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                // The first default settlement head, if any, is put into the head combo as text.
                // This fires cmbDBHead_TextChanged, which clears the amount and narration boxes.
                string sqlquery8 = "select Settlement_Head from APOS_DefaultSettHead";
                da = new SqlDataAdapter(sqlquery8, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultSettHead");
                if (ds.Tables["APOS_DefaultSettHead"].Rows.Count > 0)
                {
                    cmbDBHead.Text = ds.Tables["APOS_DefaultSettHead"].Rows[0]["Settlement_Head"].ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 306", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 310", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills the bank combo used for the CSBANK value.
        /// </summary>
        private void BANKNAME()
        {
            try
            {
                string sqlquery = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sqlquery, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbBANKNAME.DataSource = ds.Tables["AUTO_Bank"];
                    cmbBANKNAME.DisplayMember = "Bank_Name";
                    cmbBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills the cheque-bank combo from the same bank table, using its own DataSet.
        /// </summary>
        private void CBANKNAME()
        {
            try
            {
                string sqlquery = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sqlquery, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbCBANKNAME.DataSource = ds.Tables["AUTO_Bank"];
                    cmbCBANKNAME.DisplayMember = "Bank_Name";
                    cmbCBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills the transfer-bank combo from the same bank table, using its own DataSet.
        /// </summary>
        private void TBANKNAME()
        {
            try
            {
                string sqlquery = "select Bank_Name from AUTO_Bank";
                da = new SqlDataAdapter(sqlquery, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    cmbTBANKNAME.DataSource = ds.Tables["AUTO_Bank"];
                    cmbTBANKNAME.DisplayMember = "Bank_Name";
                    cmbTBANKNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Saves the entry in grid row 0. The header fields are checked in order (POS, type,
        /// reference, settlement mode, non-empty grid), and only the first failing check shows a
        /// prompt. Then the mode code is looked up, the amount is split into the per-mode columns,
        /// and the record is updated when it already exists or inserted with a freshly issued
        /// number when it does not.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                
               if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select or Enter POS Code", cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Day Book Type", cmbDBType);
                    cmbDBType.Focus();
                }
                else if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Refernce No", txtRefNo);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSMode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Settlement Mode", cmbSMode);
                    cmbSMode.Focus();
                }
                else if (dataGridView1.Rows.Count < 1)
                {
                    MessageBox.Show("Grid Should not empty.Please Add value in Grid");
                }
                else
                {
                    // Turns the displayed description into the internal settlement code that the
                    // branches below compare against.
                    string sqlquery8 = "select Settlement_Mode from APOS_Settlement_Master where Description=@Description";
                    da = new SqlDataAdapter(sqlquery8, con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", cmbSMode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        getsettmode = ds.Tables[0].Rows[0]["Settlement_Mode"].ToString();
                    }
                    else
                    {
                        getsettmode = "";
                    }
                    if (cmbDBType.Text.Trim() == "Receipt")
                    {
                        ramt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                        pamt = 0.0;
                        // Only these exact code strings are recognised, compared case-sensitively.
                        // Each one puts the amount into its own column and zeroes the nine others.
                        if (getsettmode.Equals("C - CASH PAYMENT"))
                        {
                            rpcash = ramt.ToString("0.00");
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("R - CREDIT CARD"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = ramt.ToString("0.00");
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("B - BANK TRANSFER"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = ramt.ToString("0.00");
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("B - BANKER CHEQUE"))
                        {
                            rpcash = "0.00";
                            rpcheque = ramt.ToString("0.00");
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("P - PAYTM"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = ramt.ToString("0.00");
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("F - FINANCE"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = ramt.ToString("0.00");
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("U - UPI"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = ramt.ToString("0.00");
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("G - GPay"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = ramt.ToString("0.00");
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("P - PhonePe"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = ramt.ToString("0.00");
                        }
                        else
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = ramt.ToString("0.00");
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                    }
                    // Payment branch. It mirrors the receipt branch but takes the amount into pamt
                    // and zeroes ramt. A type that is neither Receipt nor Payment matches no
                    // branch and keeps the values from an earlier save.
                    if (cmbDBType.Text.Trim() == "Payment")
                    {
                        pamt = Convert.ToDouble(dataGridView1[2, 0].Value.ToString());
                        ramt = 0.00;
                        if (getsettmode.Equals("C - CASH PAYMENT"))
                        {
                            rpcash = pamt.ToString("0.00");
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("R - CREDIT CARD"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = pamt.ToString("0.00");
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("B - BANK TRANSFER"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = pamt.ToString("0.00");
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("B - BANKER CHEQUE"))
                        {
                            rpcash = "0.00";
                            rpcheque = pamt.ToString("0.00");
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("P - PAYTM"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = pamt.ToString("0.00");
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("F - FINANCE"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = pamt.ToString("0.00");
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("U - UPI"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = pamt.ToString("0.00");
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("G - GPay"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = pamt.ToString("0.00");
                            rpphonepe = "0.00";
                        }
                        else if (getsettmode.Equals("P - PhonePe"))
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = "0.00";
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = pamt.ToString("0.00");
                        }
                        else
                        {
                            rpcash = "0.00";
                            rpcheque = "0.00";
                            rpcredit = pamt.ToString("0.00");
                            rpcdcard = "0.00";
                            rptranamt = "0.00";
                            rppaytm = "0.00";
                            rpfinance = "0.00";
                            rpupi = "0.00";
                            rpgpay = "0.00";
                            rpphonepe = "0.00";
                        }
                    }
                    // Existence check on reference number, POS, location, session and firm.
                    // Day-book type is not part of this filter, while the update below also
                    // filters on the type.
                    con.Open();
                    string sqlquery4 = "select Reference_No from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(sqlquery4, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", this.defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    // HasRows is captured before the connection closes; closing the connection
                    // also ends the open reader, so the flag is all that survives.
                    bool rowexists = (dr != null) && (dr.HasRows);
                    con.Close();
                    if (rowexists)
                    {
                        // Update path. The date is sent as the picker's display text and converted
                        // on the server with style 103, while the insert path sends a parsed
                        // DateTime. The head and narration come from grid row 0.
                        string sqlquery = "update APOS_DayBook_Management set Date=Convert(DateTime,@Date,103),Settlement_Mode=@Settlement_Mode,DayBook_Head=@DayBook_Head,Cash=@Cash,CBCard=@CBCard,Cheque=@Cheque,Transfer_Amt=@Transfer_Amt,Credit=@Credit,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,PAYTM=@PAYTM,FINANCE=@FINANCE,UPI=@UPI,GPay=@GPay,PhonePe=@PhonePe,CSBANK=@CSBANK,Amount=@Amount,Pay_Amount=@Pay_Amount,Narration=@Narration where Reference_No=@Reference_No and POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlquery, con);
                        cmd.Parameters.AddWithValue("@Date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@DayBook_Head", dataGridView1[0, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Cash", rpcash);
                        cmd.Parameters.AddWithValue("@CBCard", rpcdcard);
                        cmd.Parameters.AddWithValue("@Cheque", rpcheque);
                        cmd.Parameters.AddWithValue("@Transfer_Amt", rptranamt);
                        cmd.Parameters.AddWithValue("@Credit", rpcredit);
                        cmd.Parameters.AddWithValue("@PAYTM", rppaytm);
                        cmd.Parameters.AddWithValue("@FINANCE", rpfinance);
                        cmd.Parameters.AddWithValue("@UPI", rpupi);
                        cmd.Parameters.AddWithValue("@GPay", rpgpay);
                        cmd.Parameters.AddWithValue("@PhonePe", rpphonepe);
                        cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@CSBANK", cmbBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", ramt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Pay_Amount", pamt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@DayBook_Type", cmbDBType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The Status parameter appears in both SET and WHERE, so only bank-balance
                        // rows already marked "Paid" are rewritten. Bank_Name is taken from the
                        // transfer-bank combo and TransferBank from the plain bank combo, which is
                        // the reverse of the day-book table's columns.
                        string up = "update AUTO_BANKBALANCE set PartyName=@PartyName,Date=@Date,SETTMODE=@SETTMODE,Bank_Name=@Bank_Name,Receipt=@Receipt,Payment=@Payment,ChequeNo=@ChequeNo,ChequeBank=@ChequeBank,TransferBank=@TransferBank,Narration=@Narration,Status=@Status where RPNO=@RPNO and Status=@Status and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                        cmd = new SqlCommand(up, con);
                        cmd.Parameters.AddWithValue("@RPNO", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Bank_Name", cmbTBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@PartyName", dataGridView1[0, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@SETTMODE", cmbSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Receipt", ramt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Payment", pamt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TransferBank", cmbBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Paid");
                        cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", this.defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // Asks the current-number procedure for the type's number, which
                        // overwrites txtRefNo before the insert reads it. The number saved is
                        // therefore the procedure's output, not necessarily the one that was on
                        // screen.
                        URPVOUCHER();
                        // Insert path. A new day-book row is written with Status "Paid" and the
                        // location chosen for the POS.
                        string insert = "insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Transfer_Amt,Credit,PAYTM,FINANCE,UPI,GPay,PhonePe,Amount,Pay_Amount,ChequeNo,ChequeBank,TransferBank,CSBANK,Narration,Status,Location,Session,Firm)values(@Date,@POS_Code,@DayBook_Type,@Reference_No,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Transfer_Amt,@Credit,@PAYTM,@FINANCE,@UPI,@GPay,@PhonePe,@Amount,@Pay_Amount,@ChequeNo,@ChequeBank,@TransferBank,@CSBANK,@Narration,@Status,@Location,@Session,@Firm)";
                        cmd = new SqlCommand(insert, con);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@DayBook_Type", cmbDBType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@DayBook_Head", dataGridView1[0, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Cash", rpcash);
                        cmd.Parameters.AddWithValue("@CBCard", rpcdcard);
                        cmd.Parameters.AddWithValue("@Cheque", rpcheque);
                        cmd.Parameters.AddWithValue("@Transfer_Amt", rptranamt);
                        cmd.Parameters.AddWithValue("@Credit", rpcredit);
                        cmd.Parameters.AddWithValue("@PAYTM", rppaytm);
                        cmd.Parameters.AddWithValue("@FINANCE", rpfinance);
                        cmd.Parameters.AddWithValue("@UPI", rpupi);
                        cmd.Parameters.AddWithValue("@GPay", rpgpay);
                        cmd.Parameters.AddWithValue("@PhonePe", rpphonepe);
                        cmd.Parameters.AddWithValue("@Amount", ramt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Pay_Amount", pamt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TransferBank", cmbTBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@CSBANK", cmbBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Status", "Paid");
                        cmd.Parameters.AddWithValue("@Location", this.defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // A matching bank-balance row is written with Type "DB" and ATYPE set to
                        // Receipt or Payment, keyed by the same reference number.
                        string ins = "insert into AUTO_BANKBALANCE(RPNO,Date,Bank_Name,PartyName,SETTMODE,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Type,Status,Narration,ATYPE,POS_Code,Location,Firm,Session)values(@RPNO,@Date,@Bank_Name,@PartyName,@SETTMODE,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Type,@Status,@Narration,@ATYPE,@POS_Code,@Location,@Firm,@Session)";
                        cmd = new SqlCommand(ins, con);
                        cmd.Parameters.AddWithValue("@RPNO", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@Bank_Name", cmbTBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@PartyName", dataGridView1[0, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@SETTMODE", cmbSMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Receipt", ramt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Payment", pamt.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@ChequeNo", txtCCCheque.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChequeBank", cmbCBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TransferBank", cmbBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Type", "DB");
                        cmd.Parameters.AddWithValue("@Status", "Paid");
                        cmd.Parameters.AddWithValue("@Narration", dataGridView1[3, 0].Value.ToString());
                        cmd.Parameters.AddWithValue("@ATYPE", cmbDBType.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", this.defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // After a successful save, the entry fields and grid are cleared and the date
                    // goes back to the machine's current date, not the date parsed from the
                    // owner's title.
                    MessageBox.Show("Record Saved Successfully");
                    dataGridView1.Rows.Clear();
                    txtRefNo.Text = "";
                    cmbDBType.Text = "";
                    cmbSMode.Text = "";
                    txtOpening.Text = "";
                    txtCashInHand.Text = "";
                    txtCCCheque.Text = "";
                    cmbCBANKNAME.Text = "";
                    cmbTBANKNAME.Text = "";
                    cmbBANKNAME.Text = "";
                    txtNarration.Text = "";
                    txtAmount.Text = "";
                    cmbDBHead.Text = "";
                    dateTimePicker1.Value = DateTime.Today;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 894", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 898", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Replaces the reference number with the current number for the selected type before an
        /// insert. For a type other than Receipt or Payment it changes nothing.
        /// </summary>
        private void URPVOUCHER()
        {
            try
            {
                if (cmbDBType.Text.Trim().Equals("Receipt"))
                {
                    GETRECEIPTCURRSERIES();
                }
                if (cmbDBType.Text.Trim().Equals("Payment"))
                {
                    GETPAYMENTCURRSERIES();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// The Reset button clears the entry fields, including type and reference number.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Full reset: grid, head, type, mode, reference number, cheque and bank fields and
        /// narration are cleared and the date is set to today. The amount box empties through
        /// cmbDBHead_TextChanged when the head text changes.
        /// </summary>
        private void GETRESET()
        {
            dataGridView1.Rows.Clear();
            cmbDBHead.Text = "";
            cmbDBType.Text = "";
            cmbSMode.Text = "";
            txtRefNo.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
            txtNarration.Text = "";
            dateTimePicker1.Value = System.DateTime.Today;
        }
        /// <summary>
        /// Partial reset used after the type changes. It keeps the type and the reference number
        /// just fetched, and clears everything else that GETRESET clears.
        /// </summary>
        private void GRESET()
        {
            dataGridView1.Rows.Clear();
            cmbDBHead.Text = "";
            cmbSMode.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
            txtNarration.Text = "";
            dateTimePicker1.Value = System.DateTime.Today;
        }
        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult r1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (r1 == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void DayBook_Mngt_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        /// <summary>
        /// Checks type, head and amount in that order and stops at the first empty one. Then it
        /// appends a grid row and writes the four values into the cells of row 0, which btnOk_Click
        /// reads.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select DayBook Type", cmbDBType);
                cmbDBType.Focus();
            }
            else if (string.IsNullOrEmpty(cmbDBHead.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter DayBook Head", cmbDBHead);
                cmbDBHead.Focus();
            }
            else if (string.IsNullOrEmpty(txtAmount.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Amount", txtAmount);
                txtAmount.Focus();
            }
            else
            {
                dataGridView1.Rows.Add();
                dataGridView1[0, 0].Value = this.cmbDBHead.Text.Trim();
                dataGridView1[1, 0].Value = cmbDBType.Text.Trim();
                dataGridView1[2, 0].Value = txtAmount.Text.Trim();
                dataGridView1[3, 0].Value = txtNarration.Text.Trim();
                // Clearing the head also fires cmbDBHead_TextChanged, which empties amount and
                // narration again. Focus then moves to Ok so the entry can be saved next.
                cmbDBHead.Text = "";
                txtAmount.Text = "";
                txtNarration.Text = "";
                btnOk.Focus();
            }
        }
        /// <summary>
        /// Asks the receipt series procedure for a number and shows it in txtRefNo. It runs when
        /// Receipt is chosen in NEW mode, so the user sees a number before saving.
        /// </summary>
        private void GETRECEIPTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", this.getposcode);
                cmd.Parameters.AddWithValue("@Session", this.session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // Output parameter, at most 30 characters. Its value can only be read after
                // ExecuteNonQuery has run.
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtRefNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1269", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1273", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        private void GETRECEIPTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETRECEIPTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", this.getposcode);
                cmd.Parameters.AddWithValue("@Session", this.session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtRefNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1300", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1304", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Payment counterpart of GETRECEIPTSERIES; its output also lands in txtRefNo.
        /// </summary>
        private void GETPAYMENTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETPAYMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
                cmd.Parameters.AddWithValue("@Transaction_Location", this.getposcode);
                cmd.Parameters.AddWithValue("@Session", this.session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtRefNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1331", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1335", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Payment counterpart of GETRECEIPTCURRSERIES, called through URPVOUCHER before a payment
        /// insert.
        /// </summary>
        private void GETPAYMENTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETPAYMENTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
                cmd.Parameters.AddWithValue("@Transaction_Location", this.getposcode);
                cmd.Parameters.AddWithValue("@Session", this.session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtRefNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1362", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR - 1366", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Index 0 is Receipt and index 1 is Payment, following the designer's item order. In NEW
        /// mode the matching series number is fetched first, then GRESET clears the rest while
        /// keeping the type and that number. In MODIFY mode no number is fetched.
        /// </summary>
        private void cmbDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDBType.SelectedIndex == 0)
                {
                    if (rbtnNEW.Checked)
                    {
                        GETRECEIPTSERIES();
                    }
                    GRESET();
                }
                if (cmbDBType.SelectedIndex == 1)
                {
                    if (rbtnNEW.Checked)
                    {
                        GETPAYMENTSERIES();
                    }
                    GRESET();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// The reference-number lookup opens only in MODIFY mode and only once a type is chosen,
        /// because PassValue filters the stored entry by the current type text.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                {
                    MessageBox.Show("Please Select DayBook Type");
                    return;
                }
                str = "Help for Reference No";
                // The lookup is built with this form and also made its owner, so it can call
                // PassValue back when the user picks a number.
                ListofUser ls1 = new ListofUser(this);
                delPassData del = new DayBookMngt.delPassData(ls1.DBData);
                del(str, cmbPOS, cmbDBType, session, firm);
                ls1.Owner = this;
                ls1.Show();
            }
        }
        /// <summary>
        /// Lets through digits, control keys and a single decimal point. For example, after "12.5"
        /// a second "." is rejected, while "12" followed by "." is accepted.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtAmount);
            if ((e.KeyChar == '.'))
            {
                if (txtAmount.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blocks typed characters, so the type can only be picked from its list.
        /// </summary>
        private void cmbDBType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbDBType);
            e.Handled = true;
        }
        /// <summary>
        /// Switching to NEW clears the entry, disables the reference lookup icon and puts focus on
        /// the type, so choosing a type fetches a new number.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dataGridView1.Rows.Clear();
                cmbDBHead.Text = "";
                cmbDBType.Text = "";
                cmbSMode.Text = "";
                txtRefNo.Text = "";
                txtCCCheque.Text = "";
                cmbBANKNAME.Text = "";
                cmbCBANKNAME.Text = "";
                cmbTBANKNAME.Text = "";
                pictureBox1.Enabled = false;
                dateTimePicker1.Value = System.DateTime.Today;
                cmbDBType.Focus();
            }
        }
        /// <summary>
        /// Switching to MODIFY clears the same fields as NEW but leaves the date unchanged, and
        /// enables the reference lookup icon.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dataGridView1.Rows.Clear();
                cmbDBHead.Text = "";
                cmbDBType.Text = "";
                cmbSMode.Text = "";
                txtRefNo.Text = "";
                txtCCCheque.Text = "";
                cmbBANKNAME.Text = "";
                cmbCBANKNAME.Text = "";
                cmbTBANKNAME.Text = "";
                pictureBox1.Enabled = true;
                cmbDBType.Focus();
            }
        }
        /// <summary>
        /// Typed input is ignored for POS code, reference number, settlement mode and head; values
        /// only come from the lists, the lookups or the code.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbPOS);
            e.Handled = true;
        }
        private void txtRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtRefNo);
            e.Handled = true;
        }
        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbSMode);
            e.Handled = true;
        }
        private void cmbDBHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbDBHead);
            e.Handled = true;
        }
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the cash position only when the mode text is "Cash", compared case-insensitively.
        /// Four sums of the Cash column for this POS, location, session and firm, leaving out both
        /// spellings of the cancelled status, give opening = receipts before the date minus
        /// payments before the date, and cash in hand = the same up to and including the date.
        /// </summary>
        private void cmbSMode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSMode.Text.Trim().Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
                {
                    label11.Visible = true;
                    label10.Visible = true;
                    txtOpening.Visible = true;
                    txtCashInHand.Visible = true;
                    txtOpening.Text = "0.00";
                    double rop;
                    double pop;
                    double rcl;
                    double pcl;
                    // Receipts dated strictly before the picker date.
                    string nesqlquery = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<@Date and Location=@Location and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm and DayBook_Type=@DayBook_Type";
                    da = new SqlDataAdapter(nesqlquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", "Receipt");
                    dsOPNBAL = new DataSet();
                    da.Fill(dsOPNBAL, "APOS_DayBook_Management");
                    if (dsOPNBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        // SUM over no matching rows returns NULL, which arrives as DBNull and
                        // turns into an empty string, so that case counts as 0.
                        if (string.IsNullOrEmpty(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            rop = 0;
                        }
                        else
                        {
                            rop = Convert.ToDouble(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        rop = 0;
                    }
                    // Same query as above, with the type switched to Payment.
                    string nesqlquery1 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<@Date and Location=@Location and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm and DayBook_Type=@DayBook_Type";
                    da = new SqlDataAdapter(nesqlquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", "Payment");
                    dsOPNBAL = new DataSet();
                    da.Fill(dsOPNBAL, "APOS_DayBook_Management");
                    if (dsOPNBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            pop = 0;
                        }
                        else
                        {
                            pop = Convert.ToDouble(dsOPNBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        pop = 0;
                    }
                    // Example: receipts of 1000 and payments of 300 before the date give an
                    // opening of "700.00".
                    txtOpening.Text = (rop - pop).ToString("0.00");
                    // Date<= includes entries on the picker date itself.
                    string nesqlquery2 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<=@Date and Location=@Location and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm and DayBook_Type=@DayBook_Type";
                    da = new SqlDataAdapter(nesqlquery2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", "Receipt");
                    dsCLSBAL = new DataSet();
                    da.Fill(dsCLSBAL, "APOS_DayBook_Management");
                    if (dsCLSBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            rcl = 0;
                        }
                        else
                        {
                            rcl = Convert.ToDouble(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        rcl = 0;
                    }
                    string nesqlquery3 = "select SUM(CAST(Cash as FLOAT)) as TCASH from APOS_DayBook_Management where POS_Code=@POS_Code and Date<=@Date and Location=@Location and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm and DayBook_Type=@DayBook_Type";
                    da = new SqlDataAdapter(nesqlquery3, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", "Payment");
                    dsCLSBAL = new DataSet();
                    da.Fill(dsCLSBAL, "APOS_DayBook_Management");
                    if (dsCLSBAL.Tables["APOS_DayBook_Management"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString()))
                        {
                            pcl = 0;
                        }
                        else
                        {
                            pcl = Convert.ToDouble(dsCLSBAL.Tables["APOS_DayBook_Management"].Rows[0]["TCASH"].ToString());
                        }
                    }
                    else
                    {
                        pcl = 0;
                    }
                    // Example continued: adding a 200 receipt on the date makes rcl 1200 and pcl
                    // 300, so cash in hand shows "900.00".
                    txtCashInHand.Text = (rcl-pcl).ToString("0.00");
                }
                else
                {
                    // Any other mode hides the four cash fields but leaves their last text in
                    // place.
                    label10.Visible = false;
                    label11.Visible = false;
                    txtOpening.Visible = false;
                    txtCashInHand.Visible = false;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1353", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1357", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same confirmation as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult r1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (r1 == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Clicking a combo hides its validation tooltip, the same as the key handlers do.
        /// </summary>
        private void cmbDBType_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDBType);
        }
        private void cmbSMode_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSMode);
        }
        private void cmbDBHead_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDBHead);
        }
        /// <summary>
        /// Clears the same fields as GETRESET, except that the grid rows stay.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            cmbDBHead.Text = "";
            cmbDBType.Text = "";
            cmbSMode.Text = "";
            txtRefNo.Text = "";
            txtCCCheque.Text = "";
            cmbBANKNAME.Text = "";
            cmbCBANKNAME.Text = "";
            cmbTBANKNAME.Text = "";
            txtNarration.Text = "";
            dateTimePicker1.Value = System.DateTime.Today;
        }
        /// <summary>
        /// Opens the Brand form as the head lookup, passing the caption and the POS combo. It is
        /// built with this form and owned by it so that it can fill the head combo back.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            str = "Help for DayBook Head";
            Brand ak1 = new Brand(this);
            delPassData2 del1 = new DayBookMngt.delPassData2(ak1.TXTData);
            del1(str, cmbPOS);
            ak1.Owner = this;
            ak1.Show();
        }
        /// <summary>
        /// The designer sets KeyPreview, so this handler sees keys before the focused control does.
        /// Enter moves to the next control, F1 opens the reference lookup under the same rules as
        /// pictureBox1_Click, and Escape asks to close.
        /// </summary>
        private void DayBook_Mngt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops Enter from reaching the focused control after
                // focus has moved on.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if ((e.KeyCode == Keys.F1))
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                    {
                        MessageBox.Show("Please Select DayBook Type");
                        return;
                    }
                    str = "Help for Reference No";
                    ListofUser ls1 = new ListofUser(this);
                    delPassData del = new DayBookMngt.delPassData(ls1.DBData);
                    del(str, cmbPOS, cmbDBType, session, firm);
                    ls1.Owner = this;
                    ls1.Show();
                }
            }
            if ((e.KeyCode == Keys.Escape))
            {
                DialogResult r1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (r1 == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
        /// <summary>
        /// Delegate matching Brand.TXTData, used by the head lookup.
        /// </summary>
        public delegate void delPassData2(string helpstr, ComboBox pos);
        /// <summary>
        /// A POS change clears type, reference number and mode, then works out defloc again with
        /// the same default-then-assigned rule as Load. getposcode keeps the value set in Load.
        /// </summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmbDBType.Text = "";
                txtRefNo.Text = "";
                cmbSMode.Text = "";
                string frm1 = this.Owner.Text;
                Regex digitsOnly1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match DateMatch1 = digitsOnly1.Match(frm1);
                string getdate = DateMatch1.Value;
                String sqlquery = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                string sqlquery1 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sqlquery1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1511", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error - 1515", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Opens the English help document from a fixed path under Program Files.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Northwind Labs\Northwind Retail\English Help\Day Book Management English.docx");
        }
        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Northwind Labs\Northwind Retail\Hindi Help\Day Book Management.docx");
        }
        /// <summary>
        /// Narration accepts only letters, whitespace and control keys, so digits and punctuation
        /// cannot be typed in.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsLetter(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Cancels an entry rather than deleting it: once POS, type and reference are filled in and
        /// the reference exists, matching rows in both tables get status "Cancelled". The cash sums
        /// in cmbSMode_TextChanged leave those rows out.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select or Enter POS Code", cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(cmbDBType.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Day Book Type", cmbDBType);
                    cmbDBType.Focus();
                }
                else if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Refernce No", txtRefNo);
                    cmbPOS.Focus();
                }
                else
                {
                    // Same existence filter as the save path; type is not part of it.
                    con.Open();
                    string sqlquery4 = "select Reference_No from APOS_DayBook_Management where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(sqlquery4, con);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", this.defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    bool rowexists = (dr != null) && (dr.HasRows);
                    con.Close();
                    if (rowexists)
                    {
                        // The type is not in this filter either, so every day-book row with this
                        // reference number for the POS, location, session and firm is cancelled.
                        string delete = "update APOS_DayBook_Management set Status='Cancelled' where Reference_No=@Reference_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(delete, con);
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", this.defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The bank-balance rows with the same reference number are cancelled
                        // whatever their current status.
                        string up = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and POS_Code=@POS_Code and Location=@Location and Firm=@Firm and Session=@Session";
                        cmd = new SqlCommand(up, con);
                        cmd.Parameters.AddWithValue("@RPNO", txtRefNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", this.defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("OPERATION PERFORM SUCCESSFULLY");
                        GETRESET();
                    }
                    else
                    {
                        MessageBox.Show("REFERENCE NO. NOT FOUND");
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// The opening and cash-in-hand boxes ignore typed characters, so they only show values
        /// computed in cmbSMode_TextChanged.
        /// </summary>
        private void txtOpening_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtCashInHand_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete raises no KeyPress, so it is handled here separately from the KeyPress handler
        /// that blocks typing.
        /// </summary>
        private void txtRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtOpening_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtCashInHand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Any change to the head text, whether typed, chosen, set by a lookup or cleared, empties
        /// amount and narration. Code that sets all three has to set the head first.
        /// </summary>
        private void cmbDBHead_TextChanged(object sender, EventArgs e)
        {
            txtAmount.Text = "";
            txtNarration.Text = "";
        }
    }
}
