/*
 * Keeps a firm's item groups in APOS_Group_Master, where each group is identified by its group
 * code, POS code and firm together, and lists them in a grid. The firm comes from IGDATA when that
 * is called before the form loads, and otherwise from the owner window at load. Clicking a row
 * stores its code and POS in oldcode and oldpos; Save then updates that row, or inserts one when
 * nothing is picked. When the form was built with an ItemMaster, a successful Save refreshes that
 * form's groups and passes it the saved code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Group Master: the item groups of the firm at each POS (APOS_Group_Master), which Item Master,
    /// Discount Master, Customer Profile and the group reports list. Opened from Master > Create
    /// Group (the firm from the main window's title) or from Item Master (IGDATA), which gets the
    /// saved group back. A group picked from the list is updated by Save; otherwise Save adds one.
    /// </summary>
    public partial class GroupMaster : Form
    {
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        ItemMaster ownerForm;
        string categorygroup;
        string firm;
        string session;
        /// <summary>
        /// These hold the key of the picked row; when both are empty, Save inserts.
        /// </summary>
        string oldcode = "", oldpos = "";

        public GroupMaster()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public GroupMaster(ItemMaster ownerForm) : this()
        {
            this.ownerForm = ownerForm;
        }

        public void IGDATA(string cg, string fm, string ssn)
        {
            categorygroup = cg;
            firm = fm;
            session = ssn;
        }

        private void GroupMaster_Load(object sender, EventArgs e)
        {
            // Load, Save and Delete catch only SqlException, so any other exception leaves the
            // handler.
            try
            {
                // firm is still null only when IGDATA was not called before Load. It must be set
                // before FillPOS and GROUPBIND, which both use it.
                if (firm == null) firm = CriteriaTitle.Firm(Owner);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                GROUPBIND();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void GROUPBIND()
        {
            // Groups of other firms are filtered out, and rows are ordered by code.
            da = new SqlDataAdapter("select GroupCode,POS_Code from APOS_Group_Master where Firm=@Firm order by GroupCode", con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            dt = new DataTable();
            da.Fill(dt);
            dgvGroup.DataSource = dt;
            dgvGroup.ClearSelection();
        }

        private void dgvGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            oldcode = dgvGroup.Rows[e.RowIndex].Cells[0].Value.ToString();
            oldpos = dgvGroup.Rows[e.RowIndex].Cells[1].Value.ToString();
            txtGroupCode.Text = oldcode;
            cmbPOS.Text = oldpos;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string code = txtGroupCode.Text.Trim();
                if (code == "")
                {
                    MessageBox.Show("Please Enter Group Code");
                    txtGroupCode.Focus();
                    return;
                }
                da = new SqlDataAdapter("select GroupCode from APOS_Group_Master where GroupCode=@GroupCode and POS_Code=@POS_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@GroupCode", code);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The picked row itself does not count as a clash. With A at P1 picked, an
                // unchanged Save finds A/P1 and still updates, but changing it to B at P1 when
                // B/P1 exists stops here.
                if (dt.Rows.Count > 0 && !(code == oldcode && cmbPOS.Text == oldpos))
                {
                    MessageBox.Show("Group Code Already Exist");
                    txtGroupCode.Focus();
                    return;
                }
                if (oldcode == "")
                {
                    cmd = new SqlCommand("insert into APOS_Group_Master(GroupCode,POS_Code,Firm)values(@GroupCode,@POS_Code,@Firm)", con);
                }
                else
                {
                    // Firm is never changed. The old key within this firm locates the row, so a
                    // group can be renamed or moved to another POS.
                    cmd = new SqlCommand("update APOS_Group_Master set GroupCode=@GroupCode,POS_Code=@POS_Code where GroupCode=@OldCode and POS_Code=@OldPOS and Firm=@Firm", con);
                    cmd.Parameters.AddWithValue("@OldCode", oldcode);
                    cmd.Parameters.AddWithValue("@OldPOS", oldpos);
                }
                cmd.Parameters.AddWithValue("@GroupCode", code);
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(oldcode == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // ownerForm is set only by the ItemMaster constructor, so when the form is opened
                // any other way, no other form is told.
                if (ownerForm != null)
                {
                    ownerForm.GROUPBIND();
                    ownerForm.PassGroup(code);
                }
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
                cmd = new SqlCommand("delete from APOS_Group_Master where GroupCode=@GroupCode and POS_Code=@POS_Code and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@GroupCode", txtGroupCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                // The delete uses the typed code and the shown POS, not the picked key. n counts
                // the removed rows; when it is 0, the fields are kept for correction.
                int n = cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(n > 0 ? "Record Deleted Successfully" : "Group Code Doesn't Exist");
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
            // Clearing the key makes the next Save an insert. cmbPOS keeps its POS, and the grid
            // is reloaded.
            oldcode = oldpos = "";
            txtGroupCode.Text = "";
            txtGroupCode.Focus();
            GROUPBIND();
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
