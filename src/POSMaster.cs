/*
 * Keeps the firm's tills in four tables from one form. The grid lists them through the joined
 * TILLS query, filtered by the firm read from the owner's title, and clicking a row loads that
 * till into the boxes and sets oldcode. Save and Delete open the shared connection, run their
 * statements one by one through EXEC, close it, then reset the form and reload the grid. Save
 * inserts or updates the main row depending on whether oldcode is empty, then rewrites location,
 * default flag and the session's series under the old code, so a renamed till moves those rows to
 * its new code. The fields da, dt and cmd are reused by every method, so each call replaces the
 * previous one's objects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Create POS (Master menu): the tills of the firm in the owner's title as the other screens
    /// read them: APOS_SaleInfo (code, the company name and code and bill header and footer the
    /// bill prints and reports show, the default settlement mode Bill Operation starts with), the
    /// till's location in APOS_LocationAssign, and AUTO_CDPOS, where Purchase Entry and Physical
    /// Stock find the firm's default POS (PDEFAULT 'Y'), and the till's document series of the
    /// session in APOS_Series_Master, whose current numbers Sale of Goods, Bill Refund, Sale
    /// Return and Goods Order take and move.
    /// </summary>
    public partial class POSMaster : Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by all queries. The adapters open and close it themselves when it
        /// is closed, while Save and Delete hold it open for their run of statements.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        /// <summary>
        /// Filled on Load. Every query filters by firm, and series rows by session as well.
        /// </summary>
        string firm = "", session = "";
        // The till picked from the list; empty while a new one is typed.
        string oldcode = "";
        /// <summary>
        /// Left joins keep a till with no location or default row in the list, with those columns
        /// null and shown empty. The text ends in its where clause, so callers append "and ..." or
        /// "order by".
        /// </summary>
        const string TILLS = "select APOS_SaleInfo.POS_Code,APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Default_SettlementMode,APOS_LocationAssign.Location,AUTO_CDPOS.PDEFAULT from APOS_SaleInfo " +
            "left join APOS_LocationAssign on APOS_SaleInfo.POS_Code=APOS_LocationAssign.POS_Code and APOS_SaleInfo.Firm=APOS_LocationAssign.Firm " +
            "left join AUTO_CDPOS on APOS_SaleInfo.POS_Code=AUTO_CDPOS.POSNAME and APOS_SaleInfo.Firm=AUTO_CDPOS.Firm where APOS_SaleInfo.Firm=@Firm";
        // The series by OrderBill, as the screens read them, each with its box of the current number.
        static readonly string[] SERIES = { "B-Bill", "R-Refund Bill", "S-Sale Return", "O-Order Booking" };
        /// <summary>
        /// Built anew on each call. Box i pairs with SERIES[i], so reordering one array needs
        /// reordering the other.
        /// </summary>
        TextBox[] SeriesBoxes() { return new[] { txtBillSeries, txtRefundSeries, txtReturnSeries, txtOrderSeries }; }

        public POSMaster()
        {
            // CreateConnection must run before SqlCon is read for its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void POSMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // The firm from the owner's title, as CHOOSEFIRM writes it: "... -> firm-@-Running Date ...".
                firm = Regex.Match(this.Owner.Text, "->(.*?)-@-").Groups[1].Value.Trim();
                session = CriteriaTitle.Session(this.Owner);
                da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                cmbLocation.DataSource = dt;
                cmbLocation.DisplayMember = "Location";
                // Binding selects the first row by itself; setting -1 leaves the combo blank until
                // the user picks.
                cmbLocation.SelectedIndex = -1;
                da = new SqlDataAdapter("select Description from APOS_Settlement_Master order by Description", con);
                dt = new DataTable();
                da.Fill(dt);
                cmbSMode.DataSource = dt;
                cmbSMode.DisplayMember = "Description";
                cmbSMode.SelectedIndex = -1;
                // Any failure in the lookups above skips loading the list and is only shown in the
                // message box.
                POSBIND();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void POSBIND()
        {
            da = new SqlDataAdapter(TILLS + " order by APOS_SaleInfo.POS_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            dt = new DataTable();
            da.Fill(dt);
            // AutoGenerateColumns is off in the designer, so only these five fields show;
            // Company_Code, the bill texts and the series stay out of the grid.
            dgvPOS.Columns[0].DataPropertyName = "POS_Code";
            dgvPOS.Columns[1].DataPropertyName = "Company_Name";
            dgvPOS.Columns[2].DataPropertyName = "Location";
            dgvPOS.Columns[3].DataPropertyName = "Default_SettlementMode";
            dgvPOS.Columns[4].DataPropertyName = "PDEFAULT";
            dgvPOS.DataSource = dt;
            dgvPOS.ClearSelection();
        }

        private DataTable TILL(string code)
        {
            // Callers use only the row count or the first row. The table returned is also left in
            // dt.
            da = new SqlDataAdapter(TILLS + " and APOS_SaleInfo.POS_Code=@POS_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", code);
            dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>Runs one statement on the open connection with the firm and the name/value pairs given.</summary>
        private void EXEC(string sql, params string[] values)
        {
            cmd = new SqlCommand(sql, con);
            cmd.Parameters.AddWithValue("@Firm", firm);
            for (int i = 0; i < values.Length; i += 2)
            {
                cmd.Parameters.AddWithValue(values[i], values[i + 1]);
            }
            cmd.ExecuteNonQuery();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string code = txtPOSCode.Text.Trim();
                if (string.IsNullOrEmpty(code))
                {
                    MessageBox.Show("Please Enter POS Code");
                    txtPOSCode.Focus();
                    return;
                }
                // A new code, or a picked one changed, may not be one the firm already has.
                if (!code.Equals(oldcode, StringComparison.OrdinalIgnoreCase) && TILL(code).Rows.Count > 0)
                {
                    MessageBox.Show("POS Code Already Exist");
                    txtPOSCode.Focus();
                    return;
                }
                // old is the key the update and deletes match. For a new till it is the code
                // itself, so the deletes clear any leftover rows under that code. For a picked
                // till it is the code as loaded: for example, picking P1 and renaming it P2
                // updates row P1 and moves its other rows to P2.
                string old = oldcode == "" ? code : oldcode;
                con.Open();
                // Each EXEC takes effect on its own, with no transaction. An error midway leaves
                // the earlier statements applied and only shows the message.
                EXEC(oldcode == "" ? "insert into APOS_SaleInfo(POS_Code,Company_Name,Company_Code,Bill_Header,Bill_Footer,Default_SettlementMode,Firm)values(@POS_Code,@Company_Name,@Company_Code,@Bill_Header,@Bill_Footer,@Default_SettlementMode,@Firm)"
                    : "update APOS_SaleInfo set POS_Code=@POS_Code,Company_Name=@Company_Name,Company_Code=@Company_Code,Bill_Header=@Bill_Header,Bill_Footer=@Bill_Footer,Default_SettlementMode=@Default_SettlementMode where POS_Code=@Old_Code and Firm=@Firm",
                    "@POS_Code", code, "@Old_Code", old, "@Company_Name", txtCompanyName.Text.Trim(), "@Company_Code", txtCompanyCode.Text.Trim(),
                    "@Bill_Header", txtBillHeader.Text.Trim(), "@Bill_Footer", txtBillFooter.Text.Trim(), "@Default_SettlementMode", cmbSMode.Text.Trim());
                // The till's location and default flag are written anew.
                EXEC("delete from APOS_LocationAssign where POS_Code=@Old_Code and Firm=@Firm", "@Old_Code", old);
                // An empty location leaves the till with no APOS_LocationAssign row.
                if (cmbLocation.Text.Trim() != "")
                {
                    EXEC("insert into APOS_LocationAssign(Firm,Location,POS_Code)values(@Firm,@Location,@POS_Code)", "@Location", cmbLocation.Text.Trim(), "@POS_Code", code);
                }
                EXEC("delete from AUTO_CDPOS where POSNAME=@Old_Code and Firm=@Firm", "@Old_Code", old);
                // The firm has one default POS: the readers take the first 'Y' row.
                if (chkDefault.Checked)
                {
                    // Every till's flag is cleared before this till's 'Y' row is inserted, so
                    // after this save only this till holds 'Y'.
                    EXEC("update AUTO_CDPOS set PDEFAULT='N' where Firm=@Firm");
                }
                // A row is inserted even when unchecked, with 'N', so each till saved here has one
                // AUTO_CDPOS row.
                EXEC("insert into AUTO_CDPOS(Firm,PDEFAULT,POSNAME)values(@Firm,@PDEFAULT,@POSNAME)", "@PDEFAULT", chkDefault.Checked ? "Y" : "N", "@POSNAME", code);
                // The session's series are written anew too; an empty box leaves its series unset.
                for (int i = 0; i < SERIES.Length; i++)
                {
                    // Only the current session's rows are deleted. Other sessions keep theirs
                    // under the old code, even after a rename.
                    EXEC("delete from APOS_Series_Master where POS_Code=@Old_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm", "@Old_Code", old, "@OrderBill", SERIES[i], "@Session", session);
                    if (SeriesBoxes()[i].Text.Trim() != "")
                    {
                        EXEC("insert into APOS_Series_Master(POS_Code,OrderBill,Current_No,Session,Firm)values(@POS_Code,@OrderBill,@Current_No,@Session,@Firm)",
                            "@POS_Code", code, "@OrderBill", SERIES[i], "@Current_No", SeriesBoxes()[i].Text.Trim(), "@Session", session);
                    }
                }
                // Closing here frees the connection while the message box waits; the second Close
                // in finally does nothing on a closed connection.
                con.Close();
                MessageBox.Show(oldcode == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Reset clears oldcode, so the next Save is an insert.
                btnReset_Click(sender, e);
                POSBIND();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string code = txtPOSCode.Text.Trim();
                // The typed code is checked, not oldcode, so any existing till can be deleted by
                // typing its code without picking it.
                if (TILL(code).Rows.Count == 0)
                {
                    MessageBox.Show("POS Code Doesn't Exist");
                    txtPOSCode.Focus();
                    return;
                }
                con.Open();
                EXEC("delete from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm", "@POS_Code", code);
                EXEC("delete from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", "@POS_Code", code);
                EXEC("delete from AUTO_CDPOS where POSNAME=@POS_Code and Firm=@Firm", "@POS_Code", code);
                // Only the current session's series are removed; other sessions' rows for this
                // code remain.
                foreach (string orderbill in SERIES)
                {
                    EXEC("delete from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm", "@POS_Code", code, "@OrderBill", orderbill, "@Session", session);
                }
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                POSBIND();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            txtPOSCode.Text = "";
            txtCompanyName.Text = "";
            txtCompanyCode.Text = "";
            txtBillHeader.Text = "";
            txtBillFooter.Text = "";
            // Setting SelectedIndex alone can leave typed text in the box, so Text is cleared as
            // well.
            cmbLocation.SelectedIndex = -1;
            cmbLocation.Text = "";
            cmbSMode.SelectedIndex = -1;
            cmbSMode.Text = "";
            chkDefault.Checked = false;
            foreach (TextBox box in SeriesBoxes()) box.Text = "";
            // An empty oldcode puts Save back into insert mode and the duplicate check back on
            // every code.
            oldcode = "";
            txtPOSCode.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel leaves it open with its edits.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>A row clicked in the list is taken for update or delete.</summary>
        private void dgvPOS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1.
            if (e.RowIndex < 0) return;
            // The till is reloaded from the database by the code in the grid's first column, so
            // all fields are current. If the till was deleted since the list loaded, nothing
            // changes.
            DataTable till = TILL(dgvPOS.Rows[e.RowIndex].Cells[0].Value.ToString());
            if (till.Rows.Count == 0) return;
            DataRow row = till.Rows[0];
            // Taken from the database value, so the later case-insensitive duplicate check
            // compares against the stored spelling.
            oldcode = row["POS_Code"].ToString();
            txtPOSCode.Text = oldcode;
            txtCompanyName.Text = row["Company_Name"].ToString();
            txtCompanyCode.Text = row["Company_Code"].ToString();
            txtBillHeader.Text = row["Bill_Header"].ToString();
            txtBillFooter.Text = row["Bill_Footer"].ToString();
            // Setting Text instead of an index still shows a location that APOS_DefaultLocation
            // does not list.
            cmbLocation.Text = row["Location"].ToString();
            cmbSMode.Text = row["Default_SettlementMode"].ToString();
            // A missing AUTO_CDPOS row yields an empty string, which leaves the box unchecked.
            chkDefault.Checked = row["PDEFAULT"].ToString() == "Y";
            da = new SqlDataAdapter("select OrderBill,Current_No from APOS_Series_Master where POS_Code=@POS_Code and Session=@Session and Firm=@Firm", con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", oldcode);
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            dt = new DataTable();
            da.Fill(dt);
            for (int i = 0; i < SERIES.Length; i++)
            {
                // A series with no row for this session gives an empty box, and Save then leaves
                // that series unset.
                DataRow[] series = dt.Select("OrderBill='" + SERIES[i] + "'");
                SeriesBoxes()[i].Text = series.Length > 0 ? series[0]["Current_No"].ToString() : "";
            }
        }
    }
}
