/*
 * Fills the customer code box from one of two stored procedures, and opens the related forms from
 * the picture-box handlers. Both procedure calls share the form's cmd and con fields, open the
 * connection only for the call, and close it again in finally. Errors are shown in a message box
 * instead of being thrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace POS
{
    public partial class CustomerProfile : Form
    {
        void GETCUSTSERIES()
        {

            try
            {
                cmd = new SqlCommand("GETCUSTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                // A size of 30 caps the output value at 30 characters, so anything longer comes
                // back cut short.
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);

                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Output parameters are filled once ExecuteNonQuery returns, so reading after
                // Close works; a database NULL gives DBNull, whose ToString is an empty string.
                cmbCustCode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();

            }
            catch (SqlException el)
            {

                MessageBox.Show(el.Message.ToString());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {

                // Closing a connection that is already closed does nothing, so this repeat call
                // after the success path is harmless.
                con.Close();
            }
        }

       

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            SearchClient f4 = new SearchClient();
            f4.Show();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

            GuestCategory gg = new GuestCategory();
            gg.Owner = this.Owner;
            gg.Show();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Guest__Credit f4 = new Guest__Credit();
            f4.Show();
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            str = "Vehical";
            Brand sd = new Brand(this);
            // The delegate hands the text "Vehical" and the code combo to the Brand form before it
            // is shown.
            delPassData1 morss = new delPassData1(sd.TXTData);
            morss(str, this.cmbCustCode);
            sd.Owner = this;
            sd.Show();

        }

       

        private void Customer_Profile_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        private void txtCCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace still get through; only typed input is filtered, so
            // pasted text is not checked here.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) )
            {
                e.Handled = true;
            }
        }

        void GETCUSTCURRSERIES()
        {

            try
            {
                cmd = new SqlCommand("GETCUSTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);

                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                cmbCustCode.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException el)
            {

                MessageBox.Show(el.Message.ToString());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {

                con.Close();
            }
        }
    }
}
