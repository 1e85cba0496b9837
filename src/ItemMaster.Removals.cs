/*
 * Handles the removal actions on the item master form: deleting ticked MRP rates from
 * APOS_TempRate, clearing the product image in APOS_PurchaseMaster, and releasing the form's
 * components. Both click handlers reuse the shared con and cmd fields, replacing cmd with a new
 * command before each statement. Each handler opens con just before executing and closes it
 * straight after, and closes it again in finally.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Linq;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Deletes every ticked rate row in dgvMRP, but only while the item still has more than one
        /// rate for this POS and firm. The count is queried again for each ticked row, so the last
        /// rate always remains: with two stored rates, the first ticked row sees a count of 2 and
        /// is deleted, and any later ticked row sees 1 and gets the warning instead.
        /// </summary>
        private void btnTEMPMRP_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult dr = MessageBox.Show("DO YOU WANT TO DELETE MRP ?", "OPTION", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    for(int i=0;i< dgvMRP.Rows.Count;i++)
                    {
                        // Column 1 is read as the tick box and column 0 as the TR_Id of the rate
                        // to delete.
                        if(Convert.ToBoolean(dgvMRP.Rows[i].Cells[1].FormattedValue))
                        {
                            string qur = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(qur, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            int cnt = (int)cmd.ExecuteScalar();
                            con.Close();
                            // A count of exactly one, or zero, falls to the warning, so an item is
                            // never left without a rate by this handler.
                            if (cnt>1)
                            {
                                string query = "delete from APOS_TempRate where TR_Id=@TR_Id and Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@TR_Id", Convert.ToInt32(dgvMRP.Rows[i].Cells[0].FormattedValue));
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // The grid is rebound after each single deletion, not once after
                                // the loop.
                                MRPBIND();
                            }
                            else
                            {
                                MessageBox.Show("YOU CAN'T DELETE SINGLE MRP OF ITEM ...YOU CAN ONLY UPDATE");
                                txtICode.Focus();
                            }
                        }
                    }

                    
                }
                // Cancelling resets the form rather than just closing the prompt.
                if(dr == DialogResult.Cancel)
                {
                    GETRESET();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection if an exception was thrown between Open and Close, and
                // closing an already closed SqlConnection does nothing.
                con.Close();
            }
        }

        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            // The picture box is cleared before the database update, so it stays empty even if the
            // update fails.
            PRODUCTPIC.Image = null;
            try
            {


                // The update is limited to the current item code, the default location and the
                // firm.
                string query = "update APOS_PurchaseMaster set PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                
                // conv_photo runs after the command is built and before it executes.
                conv_photo();
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            #region CODE 
            // Components are disposed only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            #endregion
        }
    }
    
}
