/*
 * Runs one small lookup dialog in four modes (Brand, Supplier Category, Vehical and DayBook Head),
 * chosen by the string passed to TXTData, which Brand_Load copies into the window title; most
 * handlers then branch on that title text. Each constructor records which calling form opened the
 * dialog and builds a SqlConnection from the data-access helper's connection string. Load fills
 * the grid with the mode's single-column list. Grid selection keeps the current value in cell1,
 * and Select, double-click or Enter hands it back to the caller and closes. Save and Delete change
 * the mode's table and reload the grid, and the caller stays disabled until the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class Brand : Form
    {
        /// <summary>
        /// Opened from ItemMaster; only ownerForm is set, so in this instance the other three owner
        /// fields stay null and only the Brand mode can hand a value back. dlac.CreateConnection
        /// must run first because the connection string is read from dlac.SqlCon, and the new
        /// SqlConnection replaces the one made by the field initializer.
        /// </summary>
        public Brand(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Swallows one window message before the base form handler sees it; everything else passes
        /// through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // Only messages with code 274 are examined further.
            if (msg == 274)
            {
                // Masking with 65520 clears the low four bits of WParam before comparing, so
                // several nearby values collapse to one: for example 61458 & 65520 = 61456, so
                // that message is dropped too.
                if ((m.WParam.ToInt32() & 65520) == 61456)
                {
                    // Returning without calling base.WndProc means the form never acts on this
                    // message.
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Same setup as the ItemMaster constructor, but stores the caller in ownerForm1, which the
        /// Supplier Category branches use for PassValue.
        /// </summary>
        public Brand(SupplierMaster ownerForm1)
        {
            this.ownerForm1 = ownerForm1;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller in ownerForm3, used by the DayBook Head branches for PassValue1 and
        /// DBHeader.
        /// </summary>
        public Brand(DayBookMngt ownerForm3)
        {
            this.ownerForm3 = ownerForm3;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller in ownerForm2, used by the Vehical branches for PassValue1.
        /// </summary>
        public Brand(CustomerProfile ownerForm2)
        {
            this.ownerForm2 = ownerForm2;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Sets the mode string. It has to be called before the form loads, because Brand_Load
        /// reads set only once and copies it into Text. A null get throws a NullReferenceException
        /// here.
        /// </summary>
        public void TXTData(string get, ComboBox pos)
        {
            set = get.ToString();
        }
        private void Brand_Load(object sender, EventArgs e)
        {
            // From here on the title is the mode key; the exact strings "Brand", "Supplier
            // Category", "Vehical" and "Help for DayBook Head" select the branches in every
            // handler below. Any other value leaves the grid with its designer column and no data.
            this.Text = set;
            // The entry controls stay hidden until NEW is pressed, so the dialog opens as a pick
            // list.
            label1.Visible = false;
            txtDescription.Visible = false;
            btnSave.Visible = false;
            try
            {
                if (this.Text == "Brand")
                {
                    // Disables the calling form while the dialog is up. Owner must have been set
                    // by the caller; otherwise this throws and the general catch shows Error 155
                    // with the grid left empty.
                    Owner.Enabled = false;
                    string strsql = "select Brand_Description from APOS_Brand order by Brand_Description";
                    da = new SqlDataAdapter(strsql, con);
                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens and closes the connection itself when it starts
                    // closed, so no explicit Open is needed here.
                    da.Fill(dt);
                    // Setting ColumnCount to 1 keeps a single column. Naming it after the SQL
                    // column lets SelectionChanged look the cell up by that name and binds it to
                    // the same DataTable column.
                    dgvBP.ColumnCount = 1;
                    dgvBP.Columns[0].Name = "Brand_Description";
                    dgvBP.Columns[0].DataPropertyName = "Brand_Description";
                    dgvBP.DataSource = dt;
                    // Clears the default first-cell selection, so cell1 stays unset until the user
                    // picks a row.
                    dgvBP.ClearSelection();
                }
                if (this.Text == "Supplier Category")
                {
                    Owner.Enabled = false;
                    // Unlike the other three modes, this list has no ORDER BY, so rows appear in
                    // whatever order the server returns them.
                    string strsql = "select Supplier_Category from APOS_Supplier";
                    da = new SqlDataAdapter(strsql, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgvBP.ColumnCount = 1;
                    dgvBP.Columns[0].Name = "Supplier_Category";
                    dgvBP.Columns[0].DataPropertyName = "Supplier_Category";
                    dgvBP.DataSource = dt;
                    dgvBP.ClearSelection();
                }
                if (this.Text == "Vehical")
                {
                    Owner.Enabled = false;
                    string strsql = "select Vehical_Name from AUTO_Vehical order by Vehical_Name";
                    da = new SqlDataAdapter(strsql, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgvBP.ColumnCount = 1;
                    dgvBP.Columns[0].Name = "Vehical_Name";
                    dgvBP.Columns[0].DataPropertyName = "Vehical_Name";
                    dgvBP.DataSource = dt;
                    dgvBP.ClearSelection();
                }
                if (this.Text == "Help for DayBook Head")
                {
                    Owner.Enabled = false;
                    string strsql = "select DBHead from APOS_DayBook_Master order by DBHead";
                    da = new SqlDataAdapter(strsql, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgvBP.ColumnCount = 1;
                    dgvBP.Columns[0].Name = "DBHead";
                    dgvBP.Columns[0].DataPropertyName = "DBHead";
                    dgvBP.DataSource = dt;
                    dgvBP.ClearSelection();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 151", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 155", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Close is a no-op on an already closed connection, so this runs without harm
                // after Fill has closed it.
                con.Close();
            }
        }

        private void Brand_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the caller however the dialog ends, including the title-bar close and the
            // Escape prompt, which do not set Owner.Enabled themselves.
            Owner.Enabled = true;
        }

        /// <summary>
        /// Reveals the label, text box and SAVE button that Brand_Load hid, and puts the cursor in
        /// the text box for typing a new entry.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            label1.Visible = true;
            txtDescription.Visible = true;
            txtDescription.Focus();
            btnSave.Visible = true;
        }

        /// <summary>
        /// Hands the last selected value (cell1) back to the calling form and closes. If nothing
        /// was ever selected, cell1 is still null and null is what gets passed.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Text == "Brand")
                {
                    description = cell1;
                    // In Brand mode, setting the text box fires txtDescription_TextChanged, which
                    // re-filters the grid to rows starting with this value before the dialog
                    // closes.
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Supplier Category")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Vehical")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Help for DayBook Head")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Brand")
                {
                    ItemMaster ownerForm = new ItemMaster();
                    // Uses the owner field set by the constructor. If the dialog was built with a
                    // different owner type, this field is null and the call throws, which the
                    // catch below reports as "Please Select Code".
                    this.ownerForm.PassValue(description);
                    // Re-enables the caller before closing; Brand_FormClosed sets the same flag
                    // again.
                    Owner.Enabled = true;
                    Close();
                }
                if (this.Text == "Supplier Category")
                {
                    SupplierMaster ownerForm1 = new SupplierMaster();
                    this.ownerForm1.PassValue(description);
                    Owner.Enabled = true;
                    Close();
                }
                if (this.Text == "Vehical")
                {
                    CustomerProfile ownerForm2 = new CustomerProfile();
                    this.ownerForm2.PassValue1(description);

                    Owner.Enabled = true;
                    Close();
                }
                if (this.Text == "Help for DayBook Head")
                {
                    DayBookMngt ownerForm3 = new DayBookMngt();
                    this.ownerForm3.PassValue1(description);

                    Owner.Enabled = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Every failure in this handler, not only a missing selection, ends in this same
                // message.
                MessageBox.Show("Please Select Code");
            }
        }

        /// <summary>
        /// Adds the trimmed text as a new row in the current mode's table after checking that it is
        /// not already there, then reloads the grid. Blank input (after Trim, "   " becomes "")
        /// only shows a prompt and touches no data.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Text == "Brand")
                {
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter Brand/Publisher Description");
                    }
                    else
                    {
                        // The reader opened by the duplicate check needs an open connection,
                        // unlike the adapter calls, so it is opened by hand here.
                        con.Open();
                        string strsql = "select Brand_Description from APOS_Brand where Brand_Description=@Brand_Description";
                        cmd = new SqlCommand(strsql, con);
                        cmd.Parameters.AddWithValue("@Brand_Description", txtDescription.Text.Trim());
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        // Reads HasRows only; any matching row counts as a duplicate, and no row
                        // data is read.
                        bool exists = dr != null && dr.HasRows;
                        // Closing the connection also ends the open reader. Without this, the
                        // insert below could not run on the same connection while the reader still
                        // held it.
                        con.Close();
                        // A duplicate clears the text and returns early, so no insert and no
                        // reload happen; the finally block still runs.
                        if (exists)
                        {
                            MessageBox.Show("Brand/Publisher Description Already Exist");
                            txtDescription.Text = "";
                            txtDescription.Focus();
                            return;
                        }
                        // The value goes in as a parameter, trimmed the same way as in the check
                        // above, so " Red " is both checked and stored as "Red". The text box
                        // MaxLength of 48 bounds its length.
                        string strsql1 = "insert into APOS_Brand(Brand_Description)values(@Brand_Description)";
                        cmd = new SqlCommand(strsql1, con);
                        cmd.Parameters.AddWithValue("@Brand_Description", txtDescription.Text.Trim());

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Brand/Publisher Saved Successfully");

                        // Reloads the whole sorted list so the new entry shows up in its place.
                        string strsql2 = "select Brand_Description from APOS_Brand order by Brand_Description";
                        da = new SqlDataAdapter(strsql2, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvBP.DataSource = dt;
                        dgvBP.ClearSelection();
                        // In Brand mode, clearing the text fires txtDescription_TextChanged with
                        // an empty prefix, which rebinds the grid again to every brand matching
                        // '%', this time without ORDER BY.
                        txtDescription.Text = "";
                        txtDescription.Focus();
                    }
                }
                if (this.Text == "Supplier Category")
                {
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter Supplier Category");
                    }
                    else
                    {
                        con.Open();
                        // Same check, insert and reload sequence as Brand, against the supplier
                        // category table.
                        string strsql = "select Supplier_Category from APOS_Supplier where Supplier_Category=@Supplier_Category";
                        cmd = new SqlCommand(strsql, con);
                        cmd.Parameters.AddWithValue("@Supplier_Category", txtDescription.Text.Trim());
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        bool exists = dr != null && dr.HasRows;
                        con.Close();
                        if (exists)
                        {
                            MessageBox.Show("Supplier_Category Already Exist");
                            txtDescription.Text = "";
                            txtDescription.Focus();
                            return;
                        }
                        string strsql1 = "insert into APOS_Supplier(Supplier_Category)values(@Supplier_Category)";
                        cmd = new SqlCommand(strsql1, con);
                        cmd.Parameters.AddWithValue("@Supplier_Category", txtDescription.Text.Trim());

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Inserted Successfully");

                        // The reload has no ORDER BY, matching the load query for this mode.
                        string strsql2 = "select Supplier_Category from APOS_Supplier";
                        da = new SqlDataAdapter(strsql2, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvBP.DataSource = dt;
                        dgvBP.ClearSelection();
                        txtDescription.Text = "";
                        txtDescription.Focus();
                    }
                }
                if (this.Text == "Vehical")
                {
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter Vehical Name");
                    }
                    else
                    {
                        con.Open();
                        string strsql = "select Vehical_Name from AUTO_Vehical where Vehical_Name=@Vehical_Name";
                        cmd = new SqlCommand(strsql, con);
                        cmd.Parameters.AddWithValue("@Vehical_Name", txtDescription.Text.Trim());
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        bool exists = dr != null && dr.HasRows;
                        con.Close();
                        // This mode and DayBook Head use an else branch instead of an early
                        // return; the effect is the same, since nothing follows the if/else.
                        if (exists)
                        {
                            MessageBox.Show("Vehical Name Already Exist. Please Enter Different");
                            txtDescription.Text = "";
                            txtDescription.Focus();
                        }
                        else
                        {
                            // Vehical names go to a table whose query names differ from the APOS
                            // tables used by the other modes.
                            string strsql1 = "insert into AUTO_Vehical(Vehical_Name)values(@Vehical_Name)";
                            cmd = new SqlCommand(strsql1, con);
                            cmd.Parameters.AddWithValue("@Vehical_Name", txtDescription.Text.Trim());

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Record Inserted Successfully");

                            string strsql2 = "select Vehical_Name from AUTO_Vehical order by Vehical_Name";
                            da = new SqlDataAdapter(strsql2, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvBP.DataSource = dt;
                            dgvBP.ClearSelection();
                            txtDescription.Text = "";
                            txtDescription.Focus();
                        }
                    }
                }
                if (this.Text == "Help for DayBook Head")
                {
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter DayBook Head");
                    }
                    else
                    {
                        con.Open();
                        string strsql = "select DBHead from APOS_DayBook_Master where DBHead=@DBHead";
                        cmd = new SqlCommand(strsql, con);
                        cmd.Parameters.AddWithValue("@DBHead", txtDescription.Text.Trim());
                        SqlDataReader dr = null;
                        dr = cmd.ExecuteReader();
                        bool exists = dr != null && dr.HasRows;
                        con.Close();
                        if (exists)
                        {
                            MessageBox.Show("DayBook Head Already Exist. Please Enter Different");
                            txtDescription.Text = "";
                            txtDescription.Focus();
                        }
                        else
                        {
                            // A new DayBook head is stored with MinVal, MaxVal and DefaultValue
                            // all set to "0"; they are passed as strings, so the server converts
                            // them to whatever types those columns have.
                            string strsql1 = "insert into APOS_DayBook_Master(DBHead,MinVal,MaxVal,DefaultValue)values(@DBHead,@MinVal,@MaxVal,@DefaultValue)";
                            cmd = new SqlCommand(strsql1, con);
                            cmd.Parameters.AddWithValue("@DBHead", txtDescription.Text.Trim());
                            cmd.Parameters.AddWithValue("@MinVal", "0");
                            cmd.Parameters.AddWithValue("@MaxVal", "0");
                            cmd.Parameters.AddWithValue("@DefaultValue", "0");

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("Record Inserted Successfully");

                            string strsql2 = "select DBHead from APOS_DayBook_Master order by DBHead";
                            da = new SqlDataAdapter(strsql2, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvBP.DataSource = dt;
                            dgvBP.ClearSelection();
                            txtDescription.Text = "";
                            txtDescription.Focus();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Any database error in the check, insert or reload ends up here; an insert that
                // already succeeded is not undone.
                MessageBox.Show(ex.Message, "Error 432", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 436", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Makes sure the connection is closed even when a failure happens between an Open
                // and its matching Close.
                con.Close();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes every row in the mode's table whose value equals the trimmed text box contents,
        /// with no confirmation, then reloads the grid. Only Brand, Supplier Category and Vehical
        /// have a branch here; in DayBook Head mode the click does nothing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Text == "Brand")
                {
                    // The text box is filled by selecting a row (click, SELECT or Enter) or by
                    // typing, so the deleted value is whatever it holds at this moment.
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Select Description");
                    }
                    else
                    {

                        string strsql1 = "delete from APOS_Brand where Brand_Description=@Brand_Description";
                        cmd = new SqlCommand(strsql1, con);
                        cmd.Parameters.AddWithValue("@Brand_Description", txtDescription.Text.Trim());

                        con.Open();
                        // The success message appears even if no row matched, because the
                        // affected-row count is not checked.
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record deleted Succesfully");

                        string strsql2 = "select Brand_Description from APOS_Brand order by Brand_Description";
                        da = new SqlDataAdapter(strsql2, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvBP.DataSource = dt;
                        dgvBP.ClearSelection();
                        // In Brand mode this clear also triggers the TextChanged prefix query,
                        // rebinding the grid to all brands.
                        txtDescription.Text = "";
                    }
                }
                if (this.Text == "Supplier Category")
                {
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Select Description");
                    }
                    else
                    {
                        string strsql = "delete from APOS_Supplier where Supplier_Category=@Supplier_Category";
                        cmd = new SqlCommand(strsql, con);
                        cmd.Parameters.AddWithValue("@Supplier_Category", txtDescription.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record deleted Succesfully");

                        string strsql1 = "select Supplier_Category from APOS_Supplier";
                        da = new SqlDataAdapter(strsql1, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvBP.DataSource = dt;
                        dgvBP.ClearSelection();
                        txtDescription.Text = "";
                    }
                }
                if (this.Text == "Vehical")
                {
                    if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        MessageBox.Show("Please Select Description");
                    }
                    else
                    {
                        string strsql = "delete from AUTO_Vehical where Vehical_Name=@Vehical_Name";
                        cmd = new SqlCommand(strsql, con);
                        cmd.Parameters.AddWithValue("@Vehical_Name", txtDescription.Text.Trim());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record deleted Succesfully");

                        // The reload has no ORDER BY, unlike the Vehical load and save queries.
                        string strsql1 = "select Vehical_Name from AUTO_Vehical";
                        da = new SqlDataAdapter(strsql1, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvBP.DataSource = dt;
                        dgvBP.ClearSelection();
                        txtDescription.Text = "";
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 533", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 536", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The CLOSE button. In Brand and DayBook Head modes it first tells the caller a status
        /// string through ItemMaster.Brand or DayBookMngt.DBHeader. The other two modes only
        /// re-enable the caller and close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Text == "Brand")
            {
                status = "Brand";
                ItemMaster ownerForm = new ItemMaster();
                // Calls the stored ItemMaster; if the dialog was opened with another owner type,
                // this field is null and the call throws, and there is no catch in this handler.
                this.ownerForm.Brand(status);

                Owner.Enabled = true;
                Close();
            }
            if (this.Text == "Supplier Category")
            {
                SupplierMaster ownerForm1 = new SupplierMaster();

                Owner.Enabled = true;
                Close();
            }
            if (this.Text == "Vehical")
            {
                CustomerProfile ownerForm2 = new CustomerProfile();

                Owner.Enabled = true;
                Close();
            }
            if (this.Text == "Help for DayBook Head")
            {
                status = "DBHead";
                DayBookMngt ownerForm3 = new DayBookMngt();
                this.ownerForm3.DBHeader(status);

                Owner.Enabled = true;
                Close();
            }
        }

        /// <summary>
        /// Keeps cell1 equal to the mode's column value in the row of the first selected cell. When
        /// nothing is selected, cell1 keeps its previous value rather than being cleared.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.Text == "Brand")
            {
                DataGridViewCell cell = null;
                // Only the first item the SelectedCells collection yields is used; the loop breaks
                // at once.
                foreach (DataGridViewCell selectedCell in dgvBP.SelectedCells)
                {
                    cell = selectedCell;
                    break;
                }

                if (cell != null)
                {
                    DataGridViewRow row = cell.OwningRow;
                    // Reads by column name, which works because Brand_Load renamed the grid column
                    // to "Brand_Description". A DBNull value turns into "" through ToString.
                    cell1 = row.Cells["Brand_Description"].Value.ToString();
                }
            }
            if (this.Text == "Supplier Category")
            {
                DataGridViewCell cell = null;
                foreach (DataGridViewCell selectedCell in dgvBP.SelectedCells)
                {
                    cell = selectedCell;
                    break;
                }

                if (cell != null)
                {
                    DataGridViewRow row = cell.OwningRow;
                    cell1 = row.Cells["Supplier_Category"].Value.ToString();
                }
            }
            if (this.Text == "Vehical")
            {
                DataGridViewCell cell = null;
                foreach (DataGridViewCell selectedCell in dgvBP.SelectedCells)
                {
                    cell = selectedCell;
                    break;
                }

                if (cell != null)
                {
                    DataGridViewRow row = cell.OwningRow;
                    cell1 = row.Cells["Vehical_Name"].Value.ToString();
                }
            }
            if (this.Text == "Help for DayBook Head")
            {
                DataGridViewCell cell = null;
                foreach (DataGridViewCell selectedCell in dgvBP.SelectedCells)
                {
                    cell = selectedCell;
                    break;
                }

                if (cell != null)
                {
                    DataGridViewRow row = cell.OwningRow;
                    cell1 = row.Cells["DBHead"].Value.ToString();
                }
            }
        }

        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Single-clicking cell content copies the current cell1 into description and the text box
        /// without closing. In Brand mode the text change also re-filters the grid to matching
        /// prefixes.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.Text == "Brand")
            {
                description = cell1;
                txtDescription.Text = cell1;
            }
            if (this.Text == "Supplier Category")
            {
                description = cell1;
                txtDescription.Text = cell1;
            }
            if (this.Text == "Vehical")
            {
                description = cell1;
                txtDescription.Text = cell1;
            }
            if (this.Text == "DayBook Head")
            {
                description = cell1;
            }
        }

        /// <summary>
        /// Same hand-back as SELECT: copies cell1, passes it to the owner for the current mode and
        /// closes. There is no try/catch here, so a null owner field raises an unhandled exception.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.Text == "Brand")
            {
                description = cell1;
                txtDescription.Text = cell1;
                ItemMaster ownerForm = new ItemMaster();
                this.ownerForm.PassValue(description);
                Owner.Enabled = true;
                Close();
            }
            if (this.Text == "Supplier Category")
            {
                description = cell1;
                txtDescription.Text = cell1;
                SupplierMaster ownerForm1 = new SupplierMaster();
                this.ownerForm1.PassValue(description);
                Owner.Enabled = true;
                Close();
            }
            if (this.Text == "Vehical")
            {
                description = cell1;
                txtDescription.Text = cell1;
                CustomerProfile ownerForm2 = new CustomerProfile();
                this.ownerForm2.PassValue1(description);

                Owner.Enabled = true;
                Close();
            }
            if (this.Text == "Help for DayBook Head")
            {
                description = cell1;
                txtDescription.Text = cell1;
                DayBookMngt ownerForm3 = new DayBookMngt();
                this.ownerForm3.PassValue1(description);

                Owner.Enabled = true;
                Close();
            }
        }

        /// <summary>
        /// Enter in the grid confirms the selection like SELECT does. Setting Handled stops the
        /// grid's own Enter handling, such as moving to the next row.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // These first three blocks only copy cell1; the matching blocks below repeat the
                // copy and then pass it on and close.
                if (this.Text == "Brand")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Supplier Category")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Vehical")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                }
                if (this.Text == "Brand")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                    ItemMaster ownerForm = new ItemMaster();
                    this.ownerForm.PassValue(description);
                    Owner.Enabled = true;
                    Close();
                }
                if (this.Text == "Supplier Category")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                    SupplierMaster ownerForm1 = new SupplierMaster();
                    this.ownerForm1.PassValue(description);
                    Owner.Enabled = true;
                    Close();
                }
                if (this.Text == "Vehical")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                    CustomerProfile ownerForm2 = new CustomerProfile();
                    this.ownerForm2.PassValue1(description);

                    Owner.Enabled = true;
                    Close();
                }
                // DayBook Head appears only in this second group, so it copies and closes in one
                // step.
                if (this.Text == "Help for DayBook Head")
                {
                    description = cell1;
                    txtDescription.Text = cell1;
                    DayBookMngt ownerForm3 = new DayBookMngt();
                    this.ownerForm3.PassValue1(description);

                    Owner.Enabled = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// With KeyPreview on, this form-level handler sees keys before the focused control. Enter
        /// is left alone while the grid has focus so that dataGridView1_KeyDown can handle it.
        /// </summary>
        private void Brand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !dgvBP.Focused)
            {
                // Outside the grid, Enter acts like Tab, moving to the next control. Suppressing
                // the key press stops it from also reaching the focused control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape closes only after OK in the prompt; Cancel leaves the dialog open. Either
            // way, this handler ends here.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        /// <summary>
        /// Live filter for Brand mode only: each text change reloads the grid with brands starting
        /// with the trimmed text. For example, typing "Ca" shows "Cap" and "Carton"; an empty box
        /// matches every brand.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Text == "Brand")
                {
                    // The parameter is joined with '%' inside SQL, so any % or _ typed by the user
                    // also acts as a LIKE wildcard.
                    string strsql = "select Brand_Description from APOS_Brand  where Brand_Description like @Brand_Description + '%' ";
                    cmd = new SqlCommand(strsql, con);
                    cmd.Parameters.AddWithValue("@Brand_Description", txtDescription.Text.Trim());
                    // Building the adapter from the command keeps the parameter; Fill opens and
                    // closes the connection itself.
                    da = new SqlDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgvBP.DataSource = dt;
                }
            }
            catch (SqlException ex1)
            {
                // Errors while filtering are swallowed, so a failed query just leaves the previous
                // grid contents in place.
                ex1.ToString();
            }
            catch (Exception ex1)
            {
                ex1.ToString();
            }
        }
    }
}
