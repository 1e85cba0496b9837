/*
 * Maintains the suppliers of APOS_Supplier_Master, each with a code, a name and a category. Load
 * binds every supplier to the grid. A grid click or a help pick runs EDIT, which fills the fields
 * and records the loaded code in oldcode. Save inserts when oldcode is empty and otherwise updates
 * the row keyed by oldcode, so the code itself can be renamed, while Delete removes the row whose
 * code is typed. A successful save or delete ends in GETRESET, which clears the fields and oldcode
 * and rebinds the grid, so the next Save is an insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Supplier Master: the suppliers (APOS_Supplier_Master) Purchase Entry, Purchase Order, Item
    /// Master and AR Settlement look up by code and show by name, with the supplier category
    /// (SuppType, as the supplier import writes it). Opened from Master > Create Supplier. F1 opens the
    /// supplier help (ListofUser), whose pick, like a row clicked in the list, is updated by Save;
    /// F2 opens the supplier categories (Brand), whose pick fills the category.
    /// </summary>
    public partial class SupplierMaster : Form
    {
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        /// <summary>
        /// Empty means the fields hold a new supplier; otherwise it is the code of the row EDIT
        /// loaded, used both to tell an update from an insert and as the WHERE key of the update.
        /// </summary>
        string oldcode = "";

        public SupplierMaster()
        {
            dlac.CreateConnection();
            // This form has a connection of its own, built from the DataLAccess connection string;
            // the adapters open and close it themselves, and the writes open it explicitly.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Both overloads put only the code into the category box; desc is not used.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtItemCategory.Text = code;
        }

        public void PassValue(string code)
        {
            txtItemCategory.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            // The code is set first so it still shows if EDIT finds no row, in which case name,
            // category and oldcode keep their previous values.
            cmbSCode.Text = code;
            EDIT(code);
        }

        private void SupplierMaster_Load(object sender, EventArgs e)
        {
            try
            {
                SUPPLIERBIND();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void SUPPLIERBIND()
        {
            da = new SqlDataAdapter("select Supplier_Code,Supplier_Name,SuppType from APOS_Supplier_Master order by Supplier_Code", con);
            dt = new DataTable();
            da.Fill(dt);
            dgvSupplier.DataSource = dt;
            dgvSupplier.ClearSelection();
        }

        /// <summary>Shows the supplier of that code; Save then updates it.</summary>
        void EDIT(string code)
        {
            da = new SqlDataAdapter("select Supplier_Code,Supplier_Name,SuppType from APOS_Supplier_Master where Supplier_Code=@Supplier_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", code);
            dt = new DataTable();
            da.Fill(dt);
            // An unknown code changes nothing, including oldcode, so Save then acts on whatever
            // oldcode held before.
            if (dt.Rows.Count > 0)
            {
                oldcode = dt.Rows[0]["Supplier_Code"].ToString();
                cmbSCode.Text = oldcode;
                txtSName.Text = dt.Rows[0]["Supplier_Name"].ToString();
                txtItemCategory.Text = dt.Rows[0]["SuppType"].ToString();
            }
        }

        private void dgvSupplier_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click; column 0 is Supplier_Code, the first column of
            // the bound query.
            if (e.RowIndex >= 0) EDIT(dgvSupplier.Rows[e.RowIndex].Cells[0].Value.ToString());
        }

        private void SupplierMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser listuser = new ListofUser(this);
                listuser.TXTPData("Help on Supplier Code", "", "");
                listuser.Owner = this;
                listuser.Show();
            }
            if (e.KeyCode == Keys.F2)
            {
                Brand brand = new Brand(this);
                brand.TXTData("Supplier Category", cmbSCode);
                brand.Owner = this;
                brand.Show();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string code = cmbSCode.Text.Trim();
                if (code == "")
                {
                    MessageBox.Show("Please Enter Supplier Code");
                    cmbSCode.Focus();
                    return;
                }
                if (txtSName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Supplier Name");
                    txtSName.Focus();
                    return;
                }
                da = new SqlDataAdapter("select Supplier_Code from APOS_Supplier_Master where Supplier_Code=@Supplier_Code", con);
                da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", code);
                dt = new DataTable();
                da.Fill(dt);
                // A code that already exists counts as a duplicate unless it is the loaded row's
                // own code: editing S01 and saving it as S01 passes, renaming it to an existing
                // S02 is refused, and a new entry (oldcode empty) with an existing code is
                // refused.
                if (dt.Rows.Count > 0 && code != oldcode)
                {
                    MessageBox.Show("Supplier Code Already Exist");
                    cmbSCode.Focus();
                    return;
                }
                if (oldcode == "")
                {
                    cmd = new SqlCommand("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,SuppType)values(@Supplier_Code,@Supplier_Name,@SuppType)", con);
                }
                else
                {
                    // Supplier_Code is set too, so a code changed in the box renames the row found
                    // by @OldCode.
                    cmd = new SqlCommand("update APOS_Supplier_Master set Supplier_Code=@Supplier_Code,Supplier_Name=@Supplier_Name,SuppType=@SuppType where Supplier_Code=@OldCode", con);
                    cmd.Parameters.AddWithValue("@OldCode", oldcode);
                }
                cmd.Parameters.AddWithValue("@Supplier_Code", code);
                cmd.Parameters.AddWithValue("@Supplier_Name", txtSName.Text.Trim());
                cmd.Parameters.AddWithValue("@SuppType", txtItemCategory.Text.Trim());
                // The connection is opened just for this statement; the finally also closes it
                // when ExecuteNonQuery throws, and closing an already closed connection is
                // harmless.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // This reads oldcode before GETRESET clears it, so the message can tell an insert
                // from an update.
                MessageBox.Show(oldcode == "" ? "Record Saved Successfully" : "Record Updated Successfully");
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
                cmd = new SqlCommand("delete from APOS_Supplier_Master where Supplier_Code=@Supplier_Code", con);
                // Deletes by the typed code, not by oldcode.
                cmd.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                con.Open();
                int n = cmd.ExecuteNonQuery();
                con.Close();
                // n is the count of rows removed; with 0 the fields are kept so the code can be
                // corrected.
                MessageBox.Show(n > 0 ? "Record Deleted Successfully" : "Supplier Code Doesn't Exist");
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
            oldcode = "";
            cmbSCode.Text = "";
            txtSName.Text = "";
            txtItemCategory.Text = "";
            cmbSCode.Focus();
            SUPPLIERBIND();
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
