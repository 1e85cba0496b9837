/*
 * Shows every city in AUTO_City in one grid, with its state, that state's code and its country,
 * and lets the user add, rename, edit or delete a city. Clicking a row copies its values into the
 * text boxes and stores the city name in oldcity. Save then updates that row, or inserts a new one
 * while oldcity is empty. Save also adds a typed state or country that has no row yet, and can
 * overwrite the code of a listed state. Save and Delete both end by resetting the fields and
 * reloading the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Geography Master, opened from Customer Profile: the cities, states (with their state code)
    /// and countries its lists read from AUTO_City, AUTO_State and AUTO_Country. A city is saved
    /// with its state and country; a state or country not yet listed is added beside it.
    /// </summary>
    public partial class GeographyMaster : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        /// <summary>
        /// Every method reassigns da, cmd and dt, so each overwrites the others' values. The grid
        /// keeps the table it was bound to even after EXISTS puts a new table in dt.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        // The city picked from the list; empty while a new one is typed.
        string oldcity = "";

        public GeographyMaster()
        {
            // CreateConnection runs before dlac.SqlCon is read. The form then works through its
            // own connection, built from that connection string and opened only around its writes.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GeographyMaster_Load(object sender, EventArgs e)
        {
            GEOGRAPHYBIND();
        }

        private void GEOGRAPHYBIND()
        {
            try
            {
                // The left join keeps cities whose state has no AUTO_State row; for those,
                // StateCode comes back as DBNull and shows as an empty cell.
                da = new SqlDataAdapter("select AUTO_City.City,AUTO_City.State,AUTO_State.StateCode,AUTO_City.Country from AUTO_City left join AUTO_State on AUTO_City.State=AUTO_State.State order by AUTO_City.City", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvGeography.Columns[0].DataPropertyName = "City";
                dgvGeography.Columns[1].DataPropertyName = "State";
                dgvGeography.Columns[2].DataPropertyName = "StateCode";
                dgvGeography.Columns[3].DataPropertyName = "Country";
                dgvGeography.DataSource = dt;
                dgvGeography.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Whether the query (one @Value parameter) finds a row.</summary>
        private bool EXISTS(string sql, string value)
        {
            // Fill opens the connection itself when it is closed and closes it afterwards. Every
            // caller here runs EXISTS before con.Open.
            da = new SqlDataAdapter(sql, con);
            da.SelectCommand.Parameters.AddWithValue("@Value", value);
            dt = new DataTable();
            da.Fill(dt);
            return dt.Rows.Count > 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string city = txtCity.Text.Trim(), state = txtState.Text.Trim(), country = txtCountry.Text.Trim();
                if (string.IsNullOrEmpty(city))
                {
                    MessageBox.Show("Please Enter City");
                    txtCity.Focus();
                    return;
                }
                // A new city, or a picked one changed, may not be one already saved.
                if (!city.Equals(oldcity, StringComparison.OrdinalIgnoreCase) && EXISTS("select City from AUTO_City where City=@Value", city))
                {
                    // This is reached only when the name differs from the picked one, ignoring
                    // case, and a row with it exists. Picked Pune retyped as PUNE skips the lookup
                    // and is updated; Pune renamed to an existing Nashik stops here.
                    MessageBox.Show("City Already Exist");
                    txtCity.Focus();
                    return;
                }
                // An empty state or country never counts as new, so no blank row is ever added to
                // AUTO_State or AUTO_Country.
                bool newstate = state != "" && !EXISTS("select State from AUTO_State where State=@Value", state);
                bool newcountry = country != "" && !EXISTS("select Country from AUTO_Country where Country=@Value", country);
                con.Open();
                // A typed city with nothing picked is inserted. A picked city is rewritten in
                // place, found by its old name.
                if (oldcity == "")
                {
                    cmd = new SqlCommand("insert into AUTO_City(City,State,Country)values(@City,@State,@Country)", con);
                }
                else
                {
                    cmd = new SqlCommand("update AUTO_City set City=@City,State=@State,Country=@Country where City=@Old_City", con);
                    cmd.Parameters.AddWithValue("@Old_City", oldcity);
                }
                cmd.Parameters.AddWithValue("@City", city);
                cmd.Parameters.AddWithValue("@State", state);
                cmd.Parameters.AddWithValue("@Country", country);
                cmd.ExecuteNonQuery();
                // A listed state keeps its code unless a code is typed.
                string scode = txtStateCode.Text.Trim();
                // A new state is inserted with the typed code, even an empty one, and with this
                // city's country. A listed state has its code rewritten only when a code is typed,
                // and the update touches every AUTO_State row with that state name.
                if (newstate || scode != "")
                {
                    cmd = new SqlCommand(newstate ? "insert into AUTO_State(Country,State,StateCode)values(@Country,@State,@StateCode)" : "update AUTO_State set StateCode=@StateCode where State=@State", con);
                    cmd.Parameters.AddWithValue("@Country", country);
                    cmd.Parameters.AddWithValue("@State", state);
                    cmd.Parameters.AddWithValue("@StateCode", scode);
                    cmd.ExecuteNonQuery();
                }
                if (newcountry)
                {
                    cmd = new SqlCommand("insert into AUTO_Country(Country)values(@Country)", con);
                    cmd.Parameters.AddWithValue("@Country", country);
                    cmd.ExecuteNonQuery();
                }
                // The finally block closes the connection again after a failure; Close on an
                // already closed connection does nothing.
                con.Close();
                MessageBox.Show(oldcity == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Reset empties oldcity, so the next Save inserts unless another row is picked.
                btnReset_Click(sender, e);
                GEOGRAPHYBIND();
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

        /// <summary>Deletes the city; its state and country stay listed for the other cities.</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The lookup and the delete both use the same trimmed text. A name not in
                // AUTO_City stops here and the fields keep what was typed.
                if (!EXISTS("select City from AUTO_City where City=@Value", txtCity.Text.Trim()))
                {
                    MessageBox.Show("City Doesn't Exist");
                    txtCity.Focus();
                    return;
                }
                cmd = new SqlCommand("delete from AUTO_City where City=@City", con);
                cmd.Parameters.AddWithValue("@City", txtCity.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                GEOGRAPHYBIND();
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
            txtCity.Text = "";
            txtState.Text = "";
            txtStateCode.Text = "";
            txtCountry.Text = "";
            oldcity = "";
            txtCity.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>A row clicked in the list is taken for update or delete.</summary>
        private void dgvGeography_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgvGeography.Rows[e.RowIndex];
            // This cell becomes the key the next Save updates by. A DBNull StateCode cell gives an
            // empty string through ToString.
            oldcity = row.Cells[0].Value.ToString();
            txtCity.Text = oldcity;
            txtState.Text = row.Cells[1].Value.ToString();
            txtStateCode.Text = row.Cells[2].Value.ToString();
            txtCountry.Text = row.Cells[3].Value.ToString();
        }
    }
}
