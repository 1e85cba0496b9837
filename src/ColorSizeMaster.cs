/*
 * Keeps the colour and size codes in APOS_ColorSize_Master. Loading fills the grid, and clicking a
 * row records it as the old type and code. Save inserts when no row is picked, or else updates the
 * row matching that old pair. Delete removes whatever type and code are currently on screen. All
 * handlers share one SqlConnection: adapter Fill calls open and close it themselves, while Save
 * and Delete open it around their command and close it again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Color Size Master, opened from Item Master: the colours and sizes its Color and Size lists
    /// offer (APOS_ColorSize_Master, read through ITEMRECORD's ITEMCOLOR and ITEMSIZE). Each row is
    /// a type (Color or Size) and a code; a row picked from the list is updated by Save.
    /// </summary>
    public partial class ColorSizeMaster : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        // The type and code picked from the list; oldcode is empty while a new one is typed.
        string oldtype = "", oldcode = "";

        public ColorSizeMaster()
        {
            dlac.CreateConnection();
            // Only the connection string is taken from DataLAccess; this form opens and closes its
            // own connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ColorSizeMaster_Load(object sender, EventArgs e)
        {
            // Index 0 is "Color", so cmbType has a type before the first Save or Delete.
            cmbType.SelectedIndex = 0;
            COLORSIZEBIND();
        }

        private void COLORSIZEBIND()
        {
            try
            {
                da = new SqlDataAdapter("select Type,Code from APOS_ColorSize_Master order by Type,Code", con);
                dt = new DataTable();
                da.Fill(dt);
                // The designer turns AutoGenerateColumns off, so without these bindings the two
                // columns would show no values.
                dgvColorSize.Columns[0].DataPropertyName = "Type";
                dgvColorSize.Columns[1].DataPropertyName = "Code";
                dgvColorSize.DataSource = dt;
                // Nothing appears picked after a reload; only CellClick sets the old pair.
                dgvColorSize.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when a row has exactly this type and code. It reuses the da and dt fields,
        /// so dt stops pointing at the grid's table, though the grid keeps its DataSource.
        /// </summary>
        private bool EXISTS(string type, string code)
        {
            da = new SqlDataAdapter("select Code from APOS_ColorSize_Master where Type=@Type and Code=@Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Type", type);
            da.SelectCommand.Parameters.AddWithValue("@Code", code);
            dt = new DataTable();
            da.Fill(dt);
            return dt.Rows.Count > 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string type = cmbType.Text, code = txtCode.Text.Trim();
                if (string.IsNullOrEmpty(code))
                {
                    MessageBox.Show("Please Enter " + type);
                    txtCode.Focus();
                    return;
                }
                // A new colour or size, or a picked one changed, may not be one already saved.
                if (!(type == oldtype && code.Equals(oldcode, StringComparison.OrdinalIgnoreCase)) && EXISTS(type, code))
                {
                    MessageBox.Show(type + " Already Exist");
                    txtCode.Focus();
                    return;
                }
                // Example: pick Color/RED and change it to Size/RED. The type differs, so EXISTS
                // checks Size/RED, and if that is free, oldcode "RED" makes this an update of the
                // row where Type=Color and Code=RED. Changing only the case, RED to Red, skips the
                // check and updates as well.
                if (oldcode == "")
                {
                    cmd = new SqlCommand("insert into APOS_ColorSize_Master(Type,Code)values(@Type,@Code)", con);
                }
                else
                {
                    cmd = new SqlCommand("update APOS_ColorSize_Master set Type=@Type,Code=@Code where Type=@Old_Type and Code=@Old_Code", con);
                    cmd.Parameters.AddWithValue("@Old_Type", oldtype);
                    cmd.Parameters.AddWithValue("@Old_Code", oldcode);
                }
                cmd.Parameters.AddWithValue("@Type", type);
                cmd.Parameters.AddWithValue("@Code", code);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The message is chosen before btnReset_Click runs, because reset empties oldcode.
                MessageBox.Show(oldcode == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                btnReset_Click(sender, e);
                COLORSIZEBIND();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also closes the connection when ExecuteNonQuery threw after Open; closing an
                // already closed SqlConnection does nothing.
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete uses the typed pair, not the picked old pair, so editing the text after a
                // click changes which row is deleted.
                if (!EXISTS(cmbType.Text, txtCode.Text.Trim()))
                {
                    MessageBox.Show(cmbType.Text + " Doesn't Exist");
                    txtCode.Focus();
                    return;
                }
                cmd = new SqlCommand("delete from APOS_ColorSize_Master where Type=@Type and Code=@Code", con);
                cmd.Parameters.AddWithValue("@Type", cmbType.Text);
                cmd.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                COLORSIZEBIND();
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

        /// <summary>
        /// cmbType keeps its value, and clearing oldcode makes the next Save an insert.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            txtCode.Text = "";
            oldtype = "";
            oldcode = "";
            txtCode.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>A row clicked in the list is taken for update or delete.</summary>
        private void dgvColorSize_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1 and has no row to read.
            if (e.RowIndex < 0) return;
            oldtype = dgvColorSize.Rows[e.RowIndex].Cells[0].Value.ToString();
            oldcode = dgvColorSize.Rows[e.RowIndex].Cells[1].Value.ToString();
            cmbType.Text = oldtype;
            txtCode.Text = oldcode;
        }
    }
}
