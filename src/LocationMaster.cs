/*
 * Keeps the current firm's rows in APOS_DefaultLocation and shows them in a grid. Clicking a row
 * loads it into the text box and check box and remembers its name in oldloc. That name decides
 * whether Save inserts a new row or updates the picked one, and matching rows are found by their
 * old name. Save and Delete write through the shared connection and then call GETRESET. GETRESET
 * clears the form and oldloc and reloads the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "LM-Location Master", which ADMINSUPERLOGIN opens with the main window as owner: the firm's
    /// stock locations (APOS_DefaultLocation) Purchase Entry, Physical Stock, Item Master and the
    /// reports list, one of them the default (Default_Set 'True') the screens start at. A location
    /// picked from the list is updated by Save; otherwise Save adds one.
    /// </summary>
    public partial class LocationMaster : Form
    {
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        string firm;
        /// <summary>
        /// Name of the row picked in the grid; an empty string means nothing is picked, so Save
        /// inserts.
        /// </summary>
        string oldloc = "";

        public LocationMaster()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void LocationMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // Every query below filters on firm, which is read only once, here, from the
                // owning form.
                firm = CriteriaTitle.Firm(Owner);
                LOCATIONBIND();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void LOCATIONBIND()
        {
            da = new SqlDataAdapter("select Location,Default_Set from APOS_DefaultLocation where Firm=@Firm order by Location", con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            dt = new DataTable();
            da.Fill(dt);
            dgvLocation.DataSource = dt;
            // No row appears selected while oldloc is still empty.
            dgvLocation.ClearSelection();
        }

        private void dgvLocation_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Cells[0] is Location and Cells[1] is Default_Set, in the select's column order; the
            // flag is stored as the text 'True' or 'False'.
            oldloc = dgvLocation.Rows[e.RowIndex].Cells[0].Value.ToString();
            txtLocation.Text = oldloc;
            chkDefault.Checked = dgvLocation.Rows[e.RowIndex].Cells[1].Value.ToString() == "True";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string loc = txtLocation.Text.Trim();
                if (loc == "")
                {
                    MessageBox.Show("Please Enter Location");
                    txtLocation.Focus();
                    return;
                }
                da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Location=@Location and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Location", loc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // A name that already exists is allowed only when it is the picked row's own name,
                // so a row can be saved with just its default flag changed. Example: with "Store"
                // picked, saving as "Shop" when "Shop" exists is refused, but saving as "Store"
                // goes through.
                if (dt.Rows.Count > 0 && loc != oldloc)
                {
                    MessageBox.Show("Location Already Exist");
                    txtLocation.Focus();
                    return;
                }
                // Fill opens and closes the connection on its own, so it is opened here only for
                // the writes that follow.
                con.Open();
                // The firm has one default location: a new default takes the place of the old one.
                if (chkDefault.Checked)
                {
                    // This clears the flag on every row of the firm, the edited row too; the
                    // insert or update below then sets that row back to 'True'.
                    cmd = new SqlCommand("update APOS_DefaultLocation set Default_Set='False' where Firm=@Firm", con);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                }
                if (oldloc == "")
                {
                    cmd = new SqlCommand("insert into APOS_DefaultLocation(Location,Default_Set,Firm)values(@Location,@Default_Set,@Firm)", con);
                }
                else
                {
                    // The row is matched on its old name, so a rename updates the row in place.
                    cmd = new SqlCommand("update APOS_DefaultLocation set Location=@Location,Default_Set=@Default_Set where Location=@OldLocation and Firm=@Firm", con);
                    cmd.Parameters.AddWithValue("@OldLocation", oldloc);
                }
                cmd.Parameters.AddWithValue("@Location", loc);
                cmd.Parameters.AddWithValue("@Default_Set", chkDefault.Checked ? "True" : "False");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.ExecuteNonQuery();
                con.Close();
                // The message is chosen before GETRESET empties oldloc.
                MessageBox.Show(oldloc == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                GETRESET();
            }
            catch (SqlException ex)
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
                // The row is matched on the typed name, not on oldloc, so any typed location of
                // this firm can be deleted without picking it.
                cmd = new SqlCommand("delete from APOS_DefaultLocation where Location=@Location and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Location", txtLocation.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int n = cmd.ExecuteNonQuery();
                con.Close();
                // If no row matched, n is 0 and the user is told the location doesn't exist.
                MessageBox.Show(n > 0 ? "Record Deleted Successfully" : "Location Doesn't Exist");
                // The form is reset only after a row was deleted; otherwise the typed name stays
                // so it can be corrected.
                if (n > 0) GETRESET();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        void GETRESET()
        {
            // Clearing oldloc makes the next Save an insert.
            oldloc = "";
            txtLocation.Text = "";
            chkDefault.Checked = false;
            txtLocation.Focus();
            LOCATIONBIND();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
