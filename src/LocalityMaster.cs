/*
 * Maintains the AUTO_Location table of locality names through a grid, a text box and Save and
 * Delete buttons. Load fills the grid through LOCALITYBIND. Clicking a row stores its name in
 * oldname and copies it into the box, so the next Save becomes an update keyed on that old name
 * instead of an insert. Save and Delete both check the name with EXISTS, run one command on the
 * shared connection, then clear the box and oldname through btnReset_Click and reload the grid.
 * The adapter, table and command fields are scratch objects that each query replaces.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Locality Master, opened from Customer Profile: the localities its locality list reads
    /// (AUTO_Location.Locality_Name). A name picked from the list is updated by Save; a new name
    /// is added.
    /// </summary>
    public partial class LocalityMaster : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        // The locality picked from the list; empty while a new one is typed.
        string oldname = "";

        public LocalityMaster()
        {
            dlac.CreateConnection();
            // One connection serves every query; the adapters open and close it themselves during
            // Fill, while the commands open it explicitly.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void LocalityMaster_Load(object sender, EventArgs e)
        {
            LOCALITYBIND();
        }

        private void LOCALITYBIND()
        {
            try
            {
                da = new SqlDataAdapter("select Locality_Name from AUTO_Location order by Locality_Name", con);
                dt = new DataTable();
                da.Fill(dt);
                // The designer turns AutoGenerateColumns off, so the single column must be mapped
                // to Locality_Name before binding or it shows nothing.
                dgvLocality.Columns[0].DataPropertyName = "Locality_Name";
                dgvLocality.DataSource = dt;
                // Leaves no row highlighted, which matches oldname being empty after a reset.
                dgvLocality.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The match on Locality_Name is exact and case is left to the database. The shared dt
        /// field is replaced here, but the grid keeps the table it was bound to.
        /// </summary>
        private bool EXISTS(string name)
        {
            da = new SqlDataAdapter("select Locality_Name from AUTO_Location where Locality_Name=@Locality_Name", con);
            da.SelectCommand.Parameters.AddWithValue("@Locality_Name", name);
            dt = new DataTable();
            da.Fill(dt);
            return dt.Rows.Count > 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtLocality.Text.Trim();
                if (string.IsNullOrEmpty(name))
                {
                    MessageBox.Show("Please Enter Locality");
                    txtLocality.Focus();
                    return;
                }
                // A new name, or a picked one changed, may not be one already saved.
                if (!name.Equals(oldname, StringComparison.OrdinalIgnoreCase) && EXISTS(name))
                {
                    MessageBox.Show("Locality Already Exist");
                    txtLocality.Focus();
                    return;
                }
                // An empty oldname means no row was picked, so the name is inserted as new.
                if (oldname == "")
                {
                    cmd = new SqlCommand("insert into AUTO_Location(Locality_Name)values(@Locality_Name)", con);
                }
                else
                {
                    // The row is found by its old name. For example, after picking "Park Street"
                    // and typing "Park Road", EXISTS runs for "Park Road" and, if it is absent,
                    // that row is renamed.
                    cmd = new SqlCommand("update AUTO_Location set Locality_Name=@Locality_Name where Locality_Name=@Old_Name", con);
                    cmd.Parameters.AddWithValue("@Old_Name", oldname);
                }
                cmd.Parameters.AddWithValue("@Locality_Name", name);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The message is chosen before the reset below clears oldname, which is why this
                // line must come first.
                MessageBox.Show(oldname == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Clears the text box and oldname so the form returns to insert mode.
                btnReset_Click(sender, e);
                LOCALITYBIND();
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
                // Deletion goes by the typed text, not oldname, so a name typed without picking a
                // row can also be deleted if it exists.
                if (!EXISTS(txtLocality.Text.Trim()))
                {
                    MessageBox.Show("Locality Doesn't Exist");
                    txtLocality.Focus();
                    return;
                }
                cmd = new SqlCommand("delete from AUTO_Location where Locality_Name=@Locality_Name", con);
                cmd.Parameters.AddWithValue("@Locality_Name", txtLocality.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                LOCALITYBIND();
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
            txtLocality.Text = "";
            oldname = "";
            txtLocality.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>A row clicked in the list is taken for update or delete.</summary>
        private void dgvLocality_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row index -1 and is ignored.
            if (e.RowIndex < 0) return;
            oldname = dgvLocality.Rows[e.RowIndex].Cells[0].Value.ToString();
            txtLocality.Text = oldname;
        }
    }
}
