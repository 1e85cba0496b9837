/*
 * Keeps the settlement codes table behind a grid that lists every row ordered by code. Clicking a
 * grid row or picking from the help loads that row into the fields through PassValue, which also
 * sets oldcode. Save inserts when oldcode is empty and otherwise updates the row stored under
 * oldcode, so a code can be renamed. Delete removes the row under the typed code. Both refresh the
 * grid and reset the fields, and reset clears oldcode. One connection serves every query; it is
 * opened only around each write, while the adapters open and close it themselves when filling.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Settlement Code Master (Master menu): the settlement codes of APOS_Settlement_Master. Bill
    /// Operation, Bill Refund, AR Settlement and the day book list their Description and book the
    /// amount by their Settlement_Mode, one of the modes those screens compare against. The code
    /// help (ListofUser, "Help on Settlement Mode") hands a picked code back through PassValue.
    /// </summary>
    public partial class SettlementCodeMaster : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        // The code picked from the list or the help; empty while a new one is typed.
        string oldcode = "";

        public SettlementCodeMaster()
        {
            // The connection string is read once from DataLAccess, and con is reused by every
            // later query and command.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SettlementCodeMaster_Load(object sender, EventArgs e)
        {
            SETTLEMENTBIND();
        }

        private void SETTLEMENTBIND()
        {
            try
            {
                // Fill opens the closed connection and closes it again, so no Open is needed here.
                da = new SqlDataAdapter("select Settlement_Code,Description,Settlement_Mode from APOS_Settlement_Master order by Settlement_Code", con);
                dt = new DataTable();
                da.Fill(dt);
                // The columns are designer-built with AutoGenerateColumns off, so each of the
                // three is mapped to its field by name before the table is bound.
                dgvSettlement.Columns[0].DataPropertyName = "Settlement_Code";
                dgvSettlement.Columns[1].DataPropertyName = "Description";
                dgvSettlement.Columns[2].DataPropertyName = "Settlement_Mode";
                dgvSettlement.DataSource = dt;
                // Without this the grid would show its first row as selected although nothing is
                // loaded into the fields.
                dgvSettlement.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a new table holding the rows stored under that code, empty when there are none;
        /// whether case matters depends on the database.
        /// </summary>
        private DataTable SETTLEMENT(string code)
        {
            da = new SqlDataAdapter("select Settlement_Code,Description,Settlement_Mode from APOS_Settlement_Master where Settlement_Code=@Settlement_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", code);
            dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>The code picked in the help: its row is shown for update or delete.</summary>
        public void PassValue(string code, string desc)
        {
            txtSCode.Text = code;
            DataTable row = SETTLEMENT(code);
            // An unknown code only fills the code box; oldcode, the description and the mode keep
            // whatever they held before.
            if (row.Rows.Count > 0)
            {
                oldcode = code;
                txtDescription.Text = row.Rows[0]["Description"].ToString();
                // Setting Text shows the stored mode even when it matches no item in the list.
                cmbSMode.Text = row.Rows[0]["Settlement_Mode"].ToString();
            }
        }

        private void pbHelp_Click(object sender, EventArgs e)
        {
            ListofUser f = new ListofUser(this);
            f.TXTAData("Help on Settlement Mode", "");
            f.Owner = this;
            f.Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string code = txtSCode.Text.Trim();
                if (string.IsNullOrEmpty(code))
                {
                    MessageBox.Show("Please Enter Settlement Code");
                    txtSCode.Focus();
                    return;
                }
                // A new code, or a picked one changed, may not be one already saved.
                if (!code.Equals(oldcode, StringComparison.OrdinalIgnoreCase) && SETTLEMENT(code).Rows.Count > 0)
                {
                    MessageBox.Show("Settlement Code Already Exist");
                    txtSCode.Focus();
                    return;
                }
                // Example: picking CASH and then typing cash skips the duplicate lookup because
                // the comparison ignores case, and goes to the update with @Old_Code CASH.
                if (oldcode == "")
                {
                    cmd = new SqlCommand("insert into APOS_Settlement_Master(Settlement_Code,Description,Settlement_Mode)values(@Settlement_Code,@Description,@Settlement_Mode)", con);
                }
                else
                {
                    // Matching on the old code while setting Settlement_Code is what lets the key
                    // itself be changed.
                    cmd = new SqlCommand("update APOS_Settlement_Master set Settlement_Code=@Settlement_Code,Description=@Description,Settlement_Mode=@Settlement_Mode where Settlement_Code=@Old_Code", con);
                    cmd.Parameters.AddWithValue("@Old_Code", oldcode);
                }
                cmd.Parameters.AddWithValue("@Settlement_Code", code);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Settlement_Mode", cmbSMode.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // oldcode still holds the pick at this point, so the message can tell an insert
                // from an update before the reset clears it.
                MessageBox.Show(oldcode == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Resetting before rebinding clears oldcode, so the next Save inserts unless
                // another row is picked.
                btnReset_Click(sender, e);
                SETTLEMENTBIND();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs after the Close above as well; closing an already closed SqlConnection
                // does nothing.
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete goes by the code in the box, not by oldcode, so a typed code can be
                // deleted without picking it first.
                if (SETTLEMENT(txtSCode.Text.Trim()).Rows.Count == 0)
                {
                    MessageBox.Show("Settlement Code Doesn't Exist");
                    txtSCode.Focus();
                    return;
                }
                cmd = new SqlCommand("delete from APOS_Settlement_Master where Settlement_Code=@Settlement_Code", con);
                cmd.Parameters.AddWithValue("@Settlement_Code", txtSCode.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                SETTLEMENTBIND();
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
            txtSCode.Text = "";
            txtDescription.Text = "";
            // An index of -1 clears both the selection and the shown text.
            cmbSMode.SelectedIndex = -1;
            oldcode = "";
            txtSCode.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>A row clicked in the list is taken for update or delete.</summary>
        private void dgvSettlement_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header reports row -1.
            if (e.RowIndex < 0) return;
            // Any cell of the row selects it, because the code is always read from the first
            // column.
            PassValue(dgvSettlement.Rows[e.RowIndex].Cells[0].Value.ToString(), "");
        }
    }
}
