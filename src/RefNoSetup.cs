/*
 * Maintains rows of APOS_Transaction_Type for the firm and session parsed from the owner form's
 * title. On load it fills the location and transaction-type combos and binds the grid through
 * TRANBIND. Grid clicks copy a row into the input fields, and Save checks the reference number
 * through SP_CHECKTRANNO before updating a row with the same description and location or inserting
 * a new one. The fields ttype, no, trntype, prefixtype and result are written by event handlers
 * and read by Save, so the transaction type should be chosen before the code type for the prefix
 * to follow that type's PrefixType. Every query shares the single connection con, which is opened
 * and closed around each call.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace POS
{
    public partial class RefNoSetup : Form
    {
        /// <summary>
        /// The connection string comes from dlac after CreateConnection, so con is rebuilt here
        /// before any control exists; every handler that touches the database relies on this
        /// instance.
        /// </summary>
        public RefNoSetup()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        // Handling the form load
        private void Ref_No_Setup_Load(object sender, EventArgs e)
        {
            // Owner must be set, since its Text carries the session and firm; without an owner the
            // property access throws and the generic catch shows "Error 95".
            try
            {
                // Handling the Global Session Information
                string champion = this.Owner.Text;
                // When the title has no "--", IndexOf returns -1, so the start is 0 and the whole
                // title is searched. For a title "Main --7-8 ->F1 -@-", result is "-7-8 ->F1 -@-"
                // and the regex below matches "7-8".
                string result = champion.Substring(champion.IndexOf("--") + 1);
                Regex rx = new Regex(@"(\d+)[-](\d+)");
                Match matchResult = rx.Match(result);
                // session holds the whole digits-dash-digits match, or an empty string when
                // nothing matches; TRANBIND, Save and Delete all filter on it.
                session = matchResult.Value;
                string pattern = "->(.*?)-@-";
                Match match = Regex.Match(champion, pattern);
                // The lazy group takes the text between "->" and "-@-", so the example title gives
                // "F1"; if the pattern is absent, the group value is empty and every firm filter
                // then uses an empty string.
                firm = match.Groups[1].Value.Trim();

                //Selecting POS Location
                string APOS_POS = "SELECT POS_Code FROM APOS_SaleInfo WHERE Firm =@Firm";
                // Each lookup opens and closes con around its own Fill, so the two result sets are
                // read one after the other.
                da = new SqlDataAdapter(APOS_POS, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (firm));
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_SaleInfo");
                con.Close();

                string APOS_POST = "SELECT Location FROM APOS_DefaultLocation WHERE Firm =@Firm";
                da = new SqlDataAdapter(APOS_POST, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (firm));
                DataSet dsTemps = new DataSet();
                con.Open();
                da.Fill(dsTemps,"APOS_DefaultLocation");
                con.Close();

                // The two tables share no column, so Merge adds the Location column to the POS
                // table and appends the location rows; afterwards POS rows have an empty Location
                // and location rows have an empty POS_Code.
                ds.Tables[0].Merge(dsTemps.Tables[0]);
                // "All Location" gives the combo one display column that holds either kind of
                // value.
                ds.Tables[0].Columns.Add("All Location", typeof(string));

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dr["All Location"] = dr["POS_Code"].ToString();
                }

                // An empty POS_Code (DBNull also gives "" through ToString) marks a row that came
                // from APOS_DefaultLocation, so its Location is copied in instead.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["All Location"].ToString() == "")
                    {
                        dr["All Location"] = dr["Location"].ToString();
                    }
                }

                cmbLocation.DataSource = ds.Tables[0];
                cmbLocation.DisplayMember = "All Location";
                // -1 leaves the combo blank instead of preselecting the first location.
                cmbLocation.SelectedIndex = -1;

                //Selecting Pre Transaction Type
                string APOS_PreTransactionType = "SELECT PreTransaction_Type FROM APOS_PreTransactionType ORDER BY PreTransaction_Type";
                // con is not opened here; Fill opens a closed connection and closes it again.
                da = new SqlDataAdapter(APOS_PreTransactionType, con);
                ds = new DataSet(); 
                da.Fill(ds, "APOS_PreTransactionType");
                // The bound list is used only when at least one type exists; otherwise the item
                // list set in the designer stays.
                if (ds.Tables["APOS_PreTransactionType"].Rows.Count > 0)
                {
                    cmbTType.DataSource = ds.Tables["APOS_PreTransactionType"];
                    cmbTType.DisplayMember = "PreTransaction_Type";
                    cmbTType.SelectedIndex = -1;
                }

                // The grid is loaded only after firm and session are known, because TRANBIND
                // filters on both.
                TRANBIND();
                cmbTType.Focus();
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 91", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 95", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                { con.Close(); }
            }

        }

        /// <summary>
        /// Reloads the grid with the firm's rows that belong to the current session or are marked
        /// LTrnType "All". The DataSource is cleared first, so when the query returns no rows the
        /// grid ends up empty instead of showing stale rows, for example after the last row is
        /// deleted.
        /// </summary>
        private void TRANBIND()
        {
            try
            {
                dgvTranType.DataSource = null;
                string APOS_Transaction_Type = "SELECT Transaction_Id,Transaction_Type,Transaction_Description,Reference_No,Transaction_Location,Prefix,Ref_Auto FROM APOS_Transaction_Type WHERE Firm =@Firm AND (Session =@Session OR LTrnType =@LTrnType)";
                da = new SqlDataAdapter(APOS_Transaction_Type, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (firm));
                da.SelectCommand.Parameters.AddWithValue("@Session", (session));
                da.SelectCommand.Parameters.AddWithValue("@LTrnType", ("All"));
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvTranType.AutoGenerateColumns = false;
                    // Indices 0–6 are the designer columns Column8, Column1 … Column6 in AddRange
                    // order; the click handlers read cells by these same indices, for example 2
                    // for the description and 6 for Ref_Auto. Column 7, the delete image, stays
                    // unbound.
                    dgvTranType.Columns[0].Name = "Transaction_Id";
                    dgvTranType.Columns[0].DataPropertyName = "Transaction_Id";

                    dgvTranType.Columns[1].Name = "Transaction_Type";
                    dgvTranType.Columns[1].DataPropertyName = "Transaction_Type";

                    dgvTranType.Columns[2].Name = "Transaction_Description";
                    dgvTranType.Columns[2].DataPropertyName = "Transaction_Description";

                    dgvTranType.Columns[3].Name = "Reference_No";
                    dgvTranType.Columns[3].DataPropertyName = "Reference_No";

                    dgvTranType.Columns[4].Name = "Transaction_Location";
                    dgvTranType.Columns[4].DataPropertyName = "Transaction_Location";

                    dgvTranType.Columns[5].Name = "Prefix";
                    dgvTranType.Columns[5].DataPropertyName = "Prefix";

                    dgvTranType.Columns[6].Name = "Ref_Auto";
                    dgvTranType.Columns[6].DataPropertyName = "Ref_Auto";

                    dgvTranType.DataSource = dt;
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 130", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 134", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close on an already closed SqlConnection does nothing, so this is reached in
                // every path.
                con.Close();
            }
        }


        /// <summary>
        /// Both the transaction type and the code must be non-blank; otherwise a tooltip is shown
        /// on the empty control and nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbTType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Transaction Type", cmbTType);
                cmbTType.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Code format shouldn't blank", txtCode);
                txtCode.Focus();
                return;
            }
            try
            {
                string s = cmbTType.Text.Trim();
                // The code is the text up to the first space, so "AR AR Receipt" gives "AR"; text
                // without a space is used whole.
                ttype = s.IndexOf(" ") >= 0 ? s.Substring(0, s.IndexOf(" ")) : s;
                // This repeats the code-type logic because no and the prefix are only set there.
                // The transaction type may have changed after the code type was picked.
                if (cmbCodeType.Text.Equals("1- By Reference no."))
                {
                    if (!string.IsNullOrEmpty(s) )
                    {
                        // Unlike the line above, this assumes a space; text without one makes
                        // Substring throw, and the generic catch shows "Error 289".
                        ttype = s.Substring(0, s.IndexOf(" "));
                        // With PrefixType "Y" the prefix box is overwritten with the type code;
                        // any other value keeps the prefix the user typed.
                        if(prefixtype.Equals("Y"))
                        {
                            txtCodePrefix.Text = ttype;
                        }
                        no = 1;
                    }                        
                }
                else if (cmbCodeType.Text.Equals("2- Manually"))
                {
                    // In manual mode the prefix and code are blanked here, so the row is saved
                    // with an empty Reference_No and Prefix whatever was typed, and CHECKTRANNO
                    // receives an empty reference.
                    txtCodePrefix.Text = "";
                    txtCode.Text = "";
                    no = 2;
                }

                // CHECKTRANNO resets result to "" first and leaves it empty when no check
                // configuration exists for the type or when its query fails, so in those cases the
                // save goes ahead.
                CHECKTRANNO();

                if (string.IsNullOrEmpty(result))
                {
                    con.Open();
                    // A row counts as existing when description and location match for this firm
                    // and either the current session or LTrnType "All"; this decides between
                    // update and insert.
                    string CheckRef = "SELECT Transaction_Description,Transaction_Location FROM APOS_Transaction_Type WHERE (Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm =@Firm AND Session = @Session) OR (Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm =@Firm AND LTrnType = @LTrnType)";
                    cmd = new SqlCommand(CheckRef, con);
                    cmd.Parameters.AddWithValue("@Transaction_Description", (txtTName.Text.Trim()));
                    cmd.Parameters.AddWithValue("@Transaction_Location", (cmbLocation.Text.Trim()));
                    cmd.Parameters.AddWithValue("@Firm", (firm));
                    cmd.Parameters.AddWithValue("@Session", (session));
                    cmd.Parameters.AddWithValue("@LTrnType", ("All"));
                    SqlDataReader DR = null;
                    DR = cmd.ExecuteReader();
                    // a is true as soon as any matching row exists; closing con also closes the
                    // open reader.
                    var a = (DR != null) && (DR.HasRows) ? true : false;
                    con.Close();

                    if (a == true)
                    {
                        // Every matching row is rewritten, in this session and under LTrnType
                        // "All"; Session, LTrnType and the description and location used for
                        // matching are left unchanged.
                        string vQuery = "UPDATE APOS_Transaction_Type SET Transaction_Type=@Transaction_Type,Reference_No=@Reference_No,Prefix=@Prefix,Ref_Auto=@Ref_Auto WHERE (Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm =@Firm AND Session = @Session) OR (Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm =@Firm AND LTrnType = @LTrnType)";
                        cmd = new SqlCommand(vQuery, con);
                        cmd.Parameters.AddWithValue("@Transaction_Type", (ttype));
                        cmd.Parameters.AddWithValue("@Transaction_Description", (txtTName.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Reference_No", (txtCode.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Transaction_Location", (cmbLocation.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Prefix", (txtCodePrefix.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Ref_Auto", (no));
                        cmd.Parameters.AddWithValue("@Firm", (firm));
                        cmd.Parameters.AddWithValue("@Session", (session));
                        cmd.Parameters.AddWithValue("@LTrnType", ("All"));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record Updated Successfully");

                        // Setting these Text values raises the two TextChanged handlers, which
                        // reset trntype and prefixtype and leave the code-type state untouched
                        // because "" matches neither option.
                        cmbTType.Text = "";
                        txtTName.Text = "";
                        cmbLocation.Text = "";
                        cmbCodeType.Text = "";
                        txtCode.Text = "";
                        txtCodePrefix.Text = "";

                        TRANBIND();
                        cmbTType.Focus();
                    }
                    else
                    {
                        // LTrnType takes trntype from cmbTType_TextChanged ("Ssn" by default);
                        // only rows stored with "All" are later listed for every session by
                        // TRANBIND.
                        string vQuery = "INSERT INTO APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)VALUES(@Transaction_Type,@Transaction_Description,@LTrnType,@Reference_No,@Transaction_Location,@Prefix,@Ref_Auto,@Session,@Firm)";
                        cmd = new SqlCommand(vQuery, con);
                        cmd.Parameters.AddWithValue("@Transaction_Type", (ttype));
                        cmd.Parameters.AddWithValue("@Transaction_Description", (txtTName.Text.Trim()));
                        cmd.Parameters.AddWithValue("@LTrnType", (trntype));
                        cmd.Parameters.AddWithValue("@Reference_No", (txtCode.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Transaction_Location", (cmbLocation.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Prefix", (txtCodePrefix.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Ref_Auto", (no));
                        cmd.Parameters.AddWithValue("@Session", (session));
                        cmd.Parameters.AddWithValue("@Firm", (firm));

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record Saved Successfully");

                        cmbTType.Text = "";
                        txtTName.Text = "";
                        cmbLocation.Text = "";
                        cmbCodeType.Text = "";
                        txtCode.Text = "";
                        txtCodePrefix.Text = "";

                        TRANBIND();
                        cmbTType.Focus();
                    }
                }
                else
                {
                    // A non-empty result means SP_CHECKTRANNO reported the reference number as
                    // taken; its text is not shown, only this fixed message.
                    MessageBox.Show("Reference No. already exist...Please write different one");
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 285", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 289", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Looks up the check settings for the full transaction-type text and passes them, together
        /// with location, session, firm and the reference built from prefix plus code, to
        /// SP_CHECKTRANNO. The procedure's answer is left in result for btnSave_Click to read.
        /// </summary>
        private void CHECKTRANNO()
        {
            try
            {
                result = "";

                string APOS_PreTransactionType = "SELECT CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm FROM APOS_PreTransactionType WHERE PreTransaction_Type =@PreTransaction_Type";
                da = new SqlDataAdapter(APOS_PreTransactionType, con);
                // The full combo text, such as "R Receipt", is the key, so a type typed by hand
                // that does not match a PreTransaction_Type row skips the check.
                da.SelectCommand.Parameters.AddWithValue("@PreTransaction_Type", (cmbTType.Text.Trim()));
                dsPTRANTYPE = new DataSet();
                da.Fill(dsPTRANTYPE, "APOS_PreTransactionType");
                if (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows.Count > 0)
                {
                    cmd = new SqlCommand("SP_CHECKTRANNO", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CheckTableType", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckTableType"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckColumnType", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckColumnType"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckColumnPos", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckColumnPos"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckColumnLoc", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckColumnLoc"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckPos", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckPos"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckLocation", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckLocation"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckSsn", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckSsn"].ToString()));
                    cmd.Parameters.AddWithValue("@CheckFirm", (dsPTRANTYPE.Tables["APOS_PreTransactionType"].Rows[0]["CheckFirm"].ToString()));
                    cmd.Parameters.AddWithValue("@TranLoc", (cmbLocation.Text.Trim()));
                    // The reference is the prefix and code joined without a separator: prefix "R"
                    // and code "15" give "R15".
                    cmd.Parameters.AddWithValue("@CurrRefNo", (txtCodePrefix.Text.Trim() + txtCode.Text.Trim()));
                    cmd.Parameters.AddWithValue("@Session", (session));
                    cmd.Parameters.AddWithValue("@Firm", (firm));
                    // The output is declared as VarChar of 35 characters, so longer text from the
                    // procedure is cut to that size.
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;

                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A NULL output arrives as DBNull, whose ToString is "", and Save then treats
                    // it as no conflict.
                    result = cmd.Parameters["@TEXTRETURN"].Value.ToString();
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 334", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 338", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing cmbTType raises cmbTType_TextChanged, which restores trntype "Ssn" and
        /// prefixtype "Y" when no type row matches the empty text.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbTType.Text = "";
            txtTName.Text = "";
            cmbLocation.Text = "";
            cmbCodeType.Text = "";
            txtCode.Text = "";
            txtCodePrefix.Text = "";
            cmbTType.Focus();
        }

        /// <summary>
        /// Rows are matched by description, location, session and firm only, so, unlike Save's
        /// lookup, a row stored with LTrnType "All" under another session is not removed here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTName.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Transaction Name", txtTName);
                txtTName.Focus();
                return;
            }

            try
            {
                string vQuery = "DELETE FROM APOS_Transaction_Type WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Session = @Session AND Firm =@Firm";
                cmd = new SqlCommand(vQuery, con);
                cmd.Parameters.AddWithValue("@Transaction_Description", (txtTName.Text.Trim()));
                cmd.Parameters.AddWithValue("@Transaction_Location", (cmbLocation.Text.Trim()));
                cmd.Parameters.AddWithValue("@Session", (session));
                cmd.Parameters.AddWithValue("@Firm", (firm));
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");

                cmbTType.Text = "";
                txtTName.Text = "";
                cmbLocation.Text = "";
                cmbCodeType.Text = "";
                txtCode.Text = "";
                txtCodePrefix.Text = "";

                TRANBIND();
                cmbTType.Focus();
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 500", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 504", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Raised both by user choice and by code that sets cmbCodeType.Text, such as the grid
        /// clicks and Reset. "1- By Reference no." takes the type code from cmbTType, sets it as
        /// the prefix when prefixtype is "Y", and sets no to 1. "2- Manually" clears prefix and
        /// code and sets no to 2. Any other text changes nothing. If cmbTType's text has no space,
        /// Substring throws and "Prefix Not Found" is shown.
        /// </summary>
        private void cmbCodeType_TextChanged(object sender, EventArgs e)
        {
            string s = cmbTType.Text.Trim();
            if (cmbCodeType.Text.Equals("1- By Reference no."))
            {
                try
                {
                    if (!string.IsNullOrEmpty(s) )
                    {
                        ttype = s.Substring(0, s.IndexOf(" "));
                        if (prefixtype.Equals("Y"))
                        {
                            txtCodePrefix.Text = ttype;
                        }
                        no = 1;
                    }                        
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Prefix Not Found");
                    ex.ToString();
                }

            }
            else if (cmbCodeType.Text.Equals("2- Manually"))
            {
                txtCodePrefix.Text = "";
                txtCode.Text = "";
                no = 2;
            }
        }

        /// <summary>
        /// Without this, the first row would appear selected after every rebind.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTranType.ClearSelection();
        }

        private void cmbTType_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbTType);
        }

        /// <summary>
        /// Fills the inputs from the clicked row in the same order as dgvTranType_CellClick; see
        /// that handler for how the code-type logic runs twice.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            {
                txtTName.Text = dgvTranType[2, e.RowIndex].FormattedValue.ToString();
                cmbLocation.Text = dgvTranType[4, e.RowIndex].FormattedValue.ToString();
                txtCodePrefix.Text = dgvTranType[5, e.RowIndex].FormattedValue.ToString();

                if (dgvTranType[6, e.RowIndex].FormattedValue.ToString() == "1")
                {
                    cmbCodeType.Text = ("1- By Reference no.");
                    txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
                }
                else
                {
                    cmbCodeType.Text = ("2- Manually");
                    txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
                }

                // Rebuilding "type description", for example "R Receipt", matches the combo's item
                // format, so cmbTType_TextChanged can find that type's TrnType and PrefixType.
                cmbTType.Text = dgvTranType[1, e.RowIndex].FormattedValue.ToString() + " " + dgvTranType[2, e.RowIndex].FormattedValue.ToString();
                string s = cmbTType.Text.Trim();
                if (cmbCodeType.Text.Equals("1- By Reference no."))
                {
                    if (!string.IsNullOrEmpty(s) )
                    {
                        ttype = s.Substring(0, s.IndexOf(" "));
                        if (prefixtype.Equals("Y"))
                        {
                            txtCodePrefix.Text = ttype;
                        }
                        no = 1;
                    }                        
                }
                else if (cmbCodeType.Text.Equals("2- Manually"))
                {
                    txtCodePrefix.Text = "";
                    txtCode.Text = "";
                    no = 2;
                }
                cmbTType.Focus();
            }
        }

        /// <summary>
        /// The combo is editable, so this runs on every keystroke and on every programmatic change,
        /// and each run queries the database. trntype and prefixtype are later read by the
        /// code-type logic and by the insert in Save.
        /// </summary>
        private void cmbTType_TextChanged(object sender, EventArgs e)
        {
            string s = cmbTType.Text.Trim();
            // Text after the first space becomes the transaction name: "AR AR Receipt" gives "AR
            // Receipt"; with no space, IndexOf gives -1, the start becomes 0, and the whole text
            // is used.
            string n = s.Substring(s.IndexOf(" ") + 1);
            txtTName.Text = n;

            try
            {
                string APOS_PreTransactionType = "select TrnType,PrefixType from APOS_PreTransactionType where PreTransaction_Type =@PreTransaction_Type";
                da = new SqlDataAdapter(APOS_PreTransactionType, con);
                da.SelectCommand.Parameters.AddWithValue("@PreTransaction_Type", (cmbTType.Text.Trim()));
                dsTRNTYPE = new DataSet();
                da.Fill(dsTRNTYPE, "APOS_PreTransactionType");
                if (dsTRNTYPE.Tables["APOS_PreTransactionType"].Rows.Count > 0)
                {
                    trntype = dsTRNTYPE.Tables["APOS_PreTransactionType"].Rows[0]["TrnType"].ToString();
                    prefixtype = dsTRNTYPE.Tables["APOS_PreTransactionType"].Rows[0]["PrefixType"].ToString();
                }
                else  
                {
                    // These defaults apply whenever the text matches no PreTransaction_Type row,
                    // including an empty or partly typed text.
                    trntype =  "Ssn";
                    prefixtype =  "Y";
                }

            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "Error 635", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 639", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCode);

            // Only digits and control characters such as Backspace get through, so the code is
            // numeric and at most 9 characters by MaxLength.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtTName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so the transaction name comes only from
            // cmbTType_TextChanged or a grid click.
            e.Handled = true;
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here before the focused control sees
        /// them.
        /// </summary>
        private void Ref_No_Setup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops Enter from reaching the focused control; focus
                // then moves forward in tab order, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void cmbTType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbTType);
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Columns 1–6 only: column 0 is hidden and column 7 is the delete image handled in
        /// dgvTranType_CellContentClick; RowIndex below 0 is the header row.
        /// </summary>
        private void dgvTranType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6))
            {
                txtTName.Text = dgvTranType[2, e.RowIndex].FormattedValue.ToString();
                cmbLocation.Text = dgvTranType[4, e.RowIndex].FormattedValue.ToString();
                txtCodePrefix.Text = dgvTranType[5, e.RowIndex].FormattedValue.ToString();

                // Ref_Auto holds the no value saved earlier, so "1" restores "1- By Reference no."
                // and anything else restores "2- Manually". This Text change fires
                // cmbCodeType_TextChanged while cmbTType still shows the previous row's text.
                if (dgvTranType[6, e.RowIndex].FormattedValue.ToString() == "1")
                {
                    cmbCodeType.Text = ("1- By Reference no.");
                    txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
                }
                else
                {
                    cmbCodeType.Text = ("2- Manually");
                    txtCode.Text = dgvTranType[3, e.RowIndex].FormattedValue.ToString();
                }

                // Setting the type fires cmbTType_TextChanged, which sets txtTName and reloads
                // prefixtype for this row's type; the code-type logic is then run again so ttype,
                // no and the prefix follow this row instead of the previous one. In manual mode
                // this second run clears the prefix and code just copied in.
                cmbTType.Text = dgvTranType[1, e.RowIndex].FormattedValue.ToString() + " " + dgvTranType[2, e.RowIndex].FormattedValue.ToString();
                string s = cmbTType.Text.Trim();
                if (cmbCodeType.Text.Equals("1- By Reference no."))
                {
                    if (!string.IsNullOrEmpty(s) )
                    {
                        ttype = s.Substring(0, s.IndexOf(" "));
                        if (prefixtype.Equals("Y"))
                        {
                            txtCodePrefix.Text = ttype;
                        }
                        no = 1;
                    }                        
                }
                else if (cmbCodeType.Text.Equals("2- Manually"))
                {
                    txtCodePrefix.Text = "";
                    txtCode.Text = "";
                    no = 2;
                }
                cmbTType.Focus();
            }
        }

        /// <summary>
        /// Deletion here is by Transaction_Id from hidden column 0, so exactly the clicked row is
        /// removed whatever its session, location or LTrnType.
        /// </summary>
        private void dgvTranType_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 7)
                {
                    if (MessageBox.Show("ARE YOU SURE WANT TO DELETE ?", "ALERT", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        {
                            // Cell 0's formatted value is the id as text; Convert.ToInt32 throws
                            // on an empty value, and the generic catch shows its message.
                            id = Convert.ToInt32(dgvTranType.Rows[e.RowIndex].Cells[0].FormattedValue);
                            cmd = new SqlCommand("delete from APOS_Transaction_Type where Transaction_Id=@Transaction_Id", con);
                            cmd.Parameters.AddWithValue("@Transaction_Id", (id));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            TRANBIND();
                            cmbTType.Focus();
                        }
                    }
                    else
                    {
                        cmbTType.Focus();
                    }
                }

            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                { con.Close(); }
            }
        }

        private void txtTName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked, so a location can only be picked from the list or filled by a
            // grid click.
            e.Handled = true;
        }

        private void cmbCodeType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCodeType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked so the text can only be one of the two items, which the code-type
            // logic compares exactly.
            e.Handled = true;
        }

        /// <summary>
        /// Keeps the dialog in place by dropping the system Move command; every other message goes
        /// to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The low four bits of wParam are reserved for the system, so they are masked
                    // off before comparing with SC_MOVE.
                    int command = m.WParam.ToInt32() & 0xfff0;
                    if (command == SC_MOVE)
                        return;
                    break;
            }

            base.WndProc(ref m);
        }


    }
}
