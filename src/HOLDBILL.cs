/*
 * Lets the cashier pick, inspect or delete a held bill for one POS code, session and firm, all
 * read from the AUTO_SAVEITEM table. The caller builds the form with its POSBilling owner and must
 * call DATA before showing it, since Load binds the combo from those three values. Load disables
 * the owner, and btnOK, btnCLOSE and Escape each re-enable Owner, focus the owner's txtCode and
 * close. Typing or selecting a hold number looks up its remark, OK hands the number to the owner's
 * GetBillNo, and DELETE removes every row for that number after a confirmation, then rebinds the
 * list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class HOLDBILL : Form
    {
        /// <summary>
        /// Shared by all handlers; each query method closes it in its finally block, and Fill opens
        /// and closes it by itself when it is closed.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Replaced by each query, so da and ds only hold the result of the latest lookup.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;

        /// <summary>
        /// Set only by the POSBilling constructor; Load and the exit paths call into it.
        /// </summary>
        POSBilling ownerForm;
        /// <summary>
        /// Filter values for every query, filled by DATA.
        /// </summary>
        string getposcode;
        string session;
        string firm;
        string strbill;
        string mname;

        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();

        public HOLDBILL()
        {
            // Only the connection string is copied, giving this form its own SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public HOLDBILL(POSBilling ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown: Load calls BINDHOLD, which filters by these three
        /// values.
        /// </summary>
        public void DATA(string poscode, string ssn, string fm)
        {
            getposcode = poscode;
            session = ssn;
            firm = fm;
        }
        private void HOLDBILL_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the cashier from working in the billing form while this dialog is open;
                // btnOK, btnCLOSE and Escape turn Owner back on.
                ownerForm.Enabled = false;
                mname = System.Environment.MachineName;
                BINDHOLD();
                cmbBillNo.Focus();
            }
            catch (SqlException t1)

            {
                MessageBox.Show(t1.Message);
            }
            catch (Exception t2)
            {
                MessageBox.Show(t2.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reloads the distinct non-blank hold numbers for this POS code, session and firm.
        /// Clearing DataSource first lets the list be rebound after a delete; with no rows the
        /// combo stays unbound and empty. SelectedIndex -1 leaves nothing chosen, so the cashier
        /// must pick or type a number.
        /// </summary>
        private void BINDHOLD()
        {
            try
            {
                //bind hold no
                cmbBillNo.DataSource = null;
                // distinct collapses the item rows of one held bill into a single entry, e.g.
                // three items saved under hold H1 give one H1.
                string bndhold = "select distinct Hold_No from AUTO_SAVEITEM where POS_Code=@POS_Code and Hold_No<>'' and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(bndhold, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_SAVEITEM");
                if (ds.Tables["AUTO_SAVEITEM"].Rows.Count > 0)
                {
                    cmbBillNo.DataSource = ds.Tables["AUTO_SAVEITEM"];
                    cmbBillNo.DisplayMember = "Hold_No";
                    cmbBillNo.SelectedIndex = -1;
                }
            }
            catch (SqlException t1)
            {
                MessageBox.Show(t1.Message);
            }
            catch (Exception t2)
            {
                MessageBox.Show(t2.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimmed so a number made only of spaces counts as empty and shows the tooltip
            // instead of reaching the owner.
            if (string.IsNullOrEmpty(cmbBillNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Hold No.", cmbBillNo);
                cmbBillNo.Focus();
            }
            else
            {
                strbill = cmbBillNo.Text.Trim();
                // The owner loads the held bill; this form only passes the trimmed number.
                ownerForm.GetBillNo(strbill);
                Owner.Enabled = true;
                ownerForm.txtCode.Focus();
                this.Close();
            }
        }
        /// <summary>
        /// Runs on every keystroke and on each binding change, querying the remark for whatever
        /// text is current; partial text such as H while typing H12 matches no row, so the remark
        /// box is cleared until the full number is in.
        /// </summary>
        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //check hold remark
                string chkhold1 = "select HoldRemark from AUTO_SAVEITEM where Hold_No=@Hold_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(chkhold1, con);
                da.SelectCommand.Parameters.AddWithValue("@Hold_No", cmbBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_SAVEITEM");
                if (ds.Tables["AUTO_SAVEITEM"].Rows.Count > 0)
                {
                    // The query returns one row per matching item row, and only the first row's
                    // remark is shown.
                    txtHoldRemark.Text = ds.Tables["AUTO_SAVEITEM"].Rows[0]["HoldRemark"].ToString();
                }
                else
                {
                    txtHoldRemark.Text = "";
                }
            }
            catch (SqlException t1)
            {
                MessageBox.Show(t1.Message);
            }
            catch (Exception t2)
            {
                MessageBox.Show(t2.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbBillNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Hold No.", cmbBillNo);
                    cmbBillNo.Focus();
                }
                else
                {
                    //check hold no
                    con.Open();
                    // Existence check before asking to delete; only HasRows is used from the
                    // reader.
                    string chkhold = "select Item_Code from AUTO_SAVEITEM where Hold_No=@Hold_No and POS_Code=@POS_Code and Firm=@Firm and Session=@Session";
                    cmd = new SqlCommand(chkhold, con);
                    cmd.Parameters.AddWithValue("@Hold_No", cmbBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);

                    var holddr = (SqlDataReader)null;
                    holddr = cmd.ExecuteReader();
                    // Captured before the connection is closed, since closing it also closes the
                    // reader.
                    bool hldchk = holddr != null && holddr.HasRows;
                    con.Close();

                    if (hldchk)
                    {
                        if (MessageBox.Show("Are You Sure About to delete ?", "Delete Hold Bill", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // Deletes every item row of that hold number within this POS code,
                            // session and firm, so the hold no longer appears in BINDHOLD's list.
                            string delhldbil = "delete from AUTO_SAVEITEM where Hold_No=@Hold_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(delhldbil, con);
                            cmd.Parameters.AddWithValue("@Hold_No", cmbBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            MessageBox.Show("HOLD BILL DELETED SUCCESSFULLY");
                            // Rebinds the list so the deleted number is gone, then clears the
                            // typed text for the next choice.
                            BINDHOLD();
                            cmbBillNo.Text = "";
                            cmbBillNo.Focus();
                        }
                    }
                    else
                    {
                        // No item rows exist for the typed number, e.g. a number that is not in
                        // the list.
                        MessageBox.Show("HOLD BILL DOESN'T EXIST");
                        cmbBillNo.Text = "";
                        cmbBillNo.Focus();
                    }
                }
            }
            catch (SqlException t1)
            {
                MessageBox.Show(t1.Message);
            }
            catch (Exception t2)
            {
                MessageBox.Show(t2.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            Owner.Enabled = true;
            ownerForm.txtCode.Focus();
            this.Close();
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form whatever control has focus. Enter is
        /// suppressed and moves focus along the tab order: combo, OK, DELETE, CLOSE.
        /// </summary>
        private void HOLDBILL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ownerForm.txtCode.Focus();
                Owner.Enabled = true;
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        private void cmbBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char c = e.KeyChar;
            // Upper-cases each typed character, e.g. h12 becomes H12; characters with no upper
            // case, such as digits and Backspace, pass through unchanged.
            e.KeyChar = c.ToString().ToUpper()[0];
        }
    }
}
