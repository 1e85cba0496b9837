/*
 * Handles the discount form's Close and Delete buttons. Delete checks that a discount matching the
 * entered code, the selected POS code and the firm exists. It then removes that discount from
 * APOS_Discount_Master and AUTO_CHECKDISC, resets the inputs and reloads the discount code list.
 * It shares the form's connection, command, adapter and dataset fields with the rest of the
 * partial class, opening and closing the connection around each command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using POS.Properties;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        #region Methods

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                // Set when the lookup returns any row; it picks between the delete path and the
                // not-found message.
                bool b = false;
                // The match uses all three keys: the trimmed combo box texts and the form's firm
                // value.
                string u = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(u, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr != null && dr.HasRows)
                    b = true;

                // Closing the connection here also ends the open reader, so the connection can be
                // reopened for each delete.
                con.Close();

                if (b == true)
                {
                    string q = "delete from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(q, con);
                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Linked rows in AUTO_CHECKDISC are removed with the same code, POS code and
                    // firm, only after the master row delete has run.
                    q = "delete from AUTO_CHECKDISC where DiscCode=@DiscCode and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(q, con);
                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    MessageBox.Show("Discount Deleted Successfully");
                    this.cmbDisc.Text = "";
                    this.txtDescription.Text = "";
                    this.txtFrom.Text = "";
                    this.txtTo.Text = "";

                    // Every item in checkedListBox2 is checked again, returning the list to all
                    // selected.
                    for (int i = 0; i < this.checkedListBox2.Items.Count; i++)
                    {
                        checkedListBox2.SetItemChecked(i, true);
                    }
                    dgvDISCOUNT.DataSource = null;

                    // Reloads the remaining codes for the same POS code and firm; when none
                    // remain, cmbDisc keeps its earlier DataSource.
                    string que = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(que, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Discount_Master");
                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {
                        cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                        cmbDisc.DisplayMember = "Discount_Code";
                        // Binding would select the first row, so -1 leaves no code selected.
                        this.cmbDisc.SelectedIndex = -1;
                    }

                }

                if (b == false)
                {
                    MessageBox.Show("Discount Code doesn't exist");
                }
                // The finally block still runs after this return.
                return;
            }

            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 1828", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1832", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including after an exception while the connection is open;
                // closing an already closed SqlConnection does not throw.
                con.Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
