using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Unit of Measurement: the units (AUTO_UOM) Item Master, Create Child and Child Item offer,
    /// saved Active as those screens list them. Opened from Master > Create UOM. F1 opens the UOM
    /// help (ListofUser), whose pick, like a row clicked in the list, is updated by Save.
    /// </summary>
    public partial class UnitofMeasurement : Form
    {
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        string oldcode = "";

        public UnitofMeasurement()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbUOMCode.Text = code;
            EDIT(code);
        }

        private void UnitofMeasurement_Load(object sender, EventArgs e)
        {
            try
            {
                UOMBIND();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void UOMBIND()
        {
            da = new SqlDataAdapter("select UOM_Code,Description from AUTO_UOM order by UOM_Code", con);
            dt = new DataTable();
            da.Fill(dt);
            dgvUOM.DataSource = dt;
            dgvUOM.ClearSelection();
        }

        /// <summary>Shows the unit of that code; Save then updates it.</summary>
        void EDIT(string code)
        {
            da = new SqlDataAdapter("select UOM_Code,Description from AUTO_UOM where UOM_Code=@UOM_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@UOM_Code", code);
            dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                oldcode = dt.Rows[0]["UOM_Code"].ToString();
                cmbUOMCode.Text = oldcode;
                txtDescription.Text = dt.Rows[0]["Description"].ToString();
            }
        }

        private void dgvUOM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) EDIT(dgvUOM.Rows[e.RowIndex].Cells[0].Value.ToString());
        }

        private void UnitofMeasurement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser listuser = new ListofUser(this);
                listuser.TXTPData("Help on UOM Code", "", "");
                listuser.Owner = this;
                listuser.Show();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string code = cmbUOMCode.Text.Trim();
                if (code == "")
                {
                    MessageBox.Show("Please Enter UOM Code");
                    cmbUOMCode.Focus();
                    return;
                }
                da = new SqlDataAdapter("select UOM_Code from AUTO_UOM where UOM_Code=@UOM_Code", con);
                da.SelectCommand.Parameters.AddWithValue("@UOM_Code", code);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0 && code != oldcode)
                {
                    MessageBox.Show("UOM Code Already Exist");
                    cmbUOMCode.Focus();
                    return;
                }
                if (oldcode == "")
                {
                    cmd = new SqlCommand("insert into AUTO_UOM(UOM_Code,Description,Status)values(@UOM_Code,@Description,'Active')", con);
                }
                else
                {
                    cmd = new SqlCommand("update AUTO_UOM set UOM_Code=@UOM_Code,Description=@Description where UOM_Code=@OldCode", con);
                    cmd.Parameters.AddWithValue("@OldCode", oldcode);
                }
                cmd.Parameters.AddWithValue("@UOM_Code", code);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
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
                cmd = new SqlCommand("delete from AUTO_UOM where UOM_Code=@UOM_Code", con);
                cmd.Parameters.AddWithValue("@UOM_Code", cmbUOMCode.Text.Trim());
                con.Open();
                int n = cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(n > 0 ? "Record Deleted Successfully" : "UOM Code Doesn't Exist");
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
            cmbUOMCode.Text = "";
            txtDescription.Text = "";
            cmbUOMCode.Focus();
            UOMBIND();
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
