/*
 * Adds, renames, updates and deletes one firm's item categories and lists them in a grid. A
 * category is loaded for editing through EDIT, either from a grid click or from a pick handed to
 * PassValue, and EDIT records its code in oldcode. Save then inserts a new row when oldcode is
 * empty and otherwise updates the row stored under oldcode, so the code itself can be changed.
 * Every query reuses the da, dt and cmd fields and the one connection built in the constructor.
 * Each successful save or delete goes through GETRESET, which clears oldcode and reloads the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Category Master: the firm's item categories (APOS_Item_Category_Master); items keep the
    /// category's description, which Item Master, Physical Stock, Discount Master and the category
    /// reports list. Opened from Master > Create Category (the firm from the main window's title) or
    /// from Item Master (ICDATA), which gets the saved category back. F1 opens the category help
    /// (ListofUser), whose pick, like a row clicked in the list, is updated by Save.
    /// </summary>
    public partial class ItemCategoryMaster : Form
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
        /// Code of the category being edited; "" means the next Save inserts a new row.
        /// </summary>
        string oldcode = "";

        public ItemCategoryMaster()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the connection exists before the owner is
        /// stored; that owner is refreshed after each save.
        /// </summary>
        public ItemCategoryMaster(ItemMaster ownerForm) : this()
        {
            this.ownerForm = ownerForm;
        }

        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            EDIT(code);
        }

        /// <summary>
        /// Must be called before the form loads for its firm to be used; otherwise Load takes the
        /// firm from the owner window.
        /// </summary>
        public void ICDATA(string cg, string fm, string ssn)
        {
            categorygroup = cg;
            firm = fm;
            session = ssn;
        }

        private void ItemCategoryMaster_Load(object sender, EventArgs e)
        {
            try
            {
                if (firm == null) firm = CriteriaTitle.Firm(Owner);
                CATEGORYBIND();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void CATEGORYBIND()
        {
            da = new SqlDataAdapter("select Item_Code,Item_Description from APOS_Item_Category_Master where Firm=@Firm order by Item_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            dt = new DataTable();
            da.Fill(dt);
            dgvCategory.DataSource = dt;
            // Clears any selection made by binding, so no row shows as chosen before a click.
            dgvCategory.ClearSelection();
        }

        /// <summary>Shows the firm's category of that code; Save then updates it.</summary>
        void EDIT(string code)
        {
            da = new SqlDataAdapter("select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code=@Item_Code and Firm=@Firm", con);
            da.SelectCommand.Parameters.AddWithValue("@Item_Code", code);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            dt = new DataTable();
            da.Fill(dt);
            // When no row matches, the text boxes and oldcode keep their earlier values.
            if (dt.Rows.Count > 0)
            {
                oldcode = dt.Rows[0]["Item_Code"].ToString();
                txtCode.Text = oldcode;
                txtDescription.Text = dt.Rows[0]["Item_Description"].ToString();
            }
        }

        private void dgvCategory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a RowIndex of -1 and are ignored; cell 0 is the Item_Code column.
            if (e.RowIndex >= 0) EDIT(dgvCategory.Rows[e.RowIndex].Cells[0].Value.ToString());
        }

        private void ItemCategoryMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ListofUser listuser = new ListofUser(this);
                listuser.TXTPData("Help on Category Code", firm, session);
                listuser.Owner = this;
                // Show is not modal, so each F1 press opens another help window.
                listuser.Show();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string code = txtCode.Text.Trim();
                string desc = txtDescription.Text.Trim();
                if (code == "")
                {
                    MessageBox.Show("Please Enter Category Code");
                    txtCode.Focus();
                    return;
                }
                if (desc == "")
                {
                    MessageBox.Show("Please Enter Category Description");
                    txtDescription.Focus();
                    return;
                }
                da = new SqlDataAdapter("select Item_Code from APOS_Item_Category_Master where Item_Code=@Item_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", code);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // A code found in the table is a clash only if it is not the one being edited. For
                // example, with "A" loaded, saving "A" again passes, but saving "B" when "B"
                // exists is refused. With nothing loaded, any existing code is refused.
                if (dt.Rows.Count > 0 && code != oldcode)
                {
                    MessageBox.Show("Category Code Already Exist");
                    txtCode.Focus();
                    return;
                }
                if (oldcode == "")
                {
                    cmd = new SqlCommand("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm)values(@Item_Code,@Item_Description,@Firm)", con);
                }
                else
                {
                    // Item_Code is set as well, so a changed code renames the row matched by
                    // oldcode within this firm.
                    cmd = new SqlCommand("update APOS_Item_Category_Master set Item_Code=@Item_Code,Item_Description=@Item_Description where Item_Code=@OldCode and Firm=@Firm", con);
                    cmd.Parameters.AddWithValue("@OldCode", oldcode);
                }
                cmd.Parameters.AddWithValue("@Item_Code", code);
                cmd.Parameters.AddWithValue("@Item_Description", desc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(oldcode == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Only when opened from Item Master: its category list is rebound first, then it
                // receives the description and the code, in that order.
                if (ownerForm != null)
                {
                    ownerForm.CATEGORYBIND();
                    ownerForm.PassValue1(desc, code);
                }
                GETRESET();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even when the command throws, so the connection is not left open;
                // exceptions other than SqlException still escape after it.
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                cmd = new SqlCommand("delete from APOS_Item_Category_Master where Item_Code=@Item_Code and Firm=@Firm", con);
                // Deletes by the code in the text box, not by oldcode, so a code typed without
                // loading a category is deleted too.
                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                int n = cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(n > 0 ? "Record Deleted Successfully" : "Category Code Doesn't Exist");
                // When no row matched, the form keeps its contents.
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
            txtCode.Text = "";
            txtDescription.Text = "";
            txtCode.Focus();
            // Reloads the grid from the table so saves and deletes appear at once.
            CATEGORYBIND();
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
