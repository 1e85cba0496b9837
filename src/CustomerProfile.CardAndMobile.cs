/*
 * Handles events on the customer profile form. It looks up a customer by a mobile or card number
 * through a stored procedure, lists customers that share a mobile number, and fills in the state
 * code when the state text changes. The remaining handlers filter keystrokes and put "0" into
 * numeric boxes left blank. The handlers reuse the shared fields con, cmd, da, dt and dsSTATECODE,
 * replacing cmd, da, dt or dsSTATECODE on each call. Every handler that touches con closes it in
 * finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace POS
{
    public partial class CustomerProfile : System.Windows.Forms.Form
    {

        private void txtSMob_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSMob.Text.Trim()))
                {
                    cmd = new SqlCommand("CUSTMOBILECARDSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Cust_Code", string.Empty);
                    cmd.Parameters.AddWithValue("@Cust_CardMobileNo", txtSMob.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                    // VarChar output parameters need a size, and the declared length bounds the
                    // value read back, so @GCust_Name can hold at most 120 characters.
                    cmd.Parameters.Add("@GTitle", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Name", SqlDbType.VarChar, 120);
                    cmd.Parameters.Add("@GCust_FName", SqlDbType.VarChar, 48);
                    cmd.Parameters.Add("@GCust_AdmNo", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@GCust_School", SqlDbType.VarChar, 110);
                    cmd.Parameters.Add("@GCust_Class", SqlDbType.VarChar, 48);
                    cmd.Parameters.Add("@GCust_Section", SqlDbType.VarChar, 48);
                    cmd.Parameters.Add("@GCust_Code", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_MobileNo", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Identifier", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_TINNO", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GCust_Address", SqlDbType.VarChar, 120);
                    cmd.Parameters.Add("@GCust_City", SqlDbType.VarChar, 90);
                    cmd.Parameters.Add("@GCust_State", SqlDbType.VarChar, 90);
                    cmd.Parameters.Add("@GCust_StateCode", SqlDbType.VarChar, 8);
                    cmd.Parameters.Add("@GCust_Country", SqlDbType.VarChar, 90);
                    cmd.Parameters.Add("@GCust_EmailId", SqlDbType.VarChar, 100);
                    cmd.Parameters.Add("@GValue", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GPoint", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@GMember_Type", SqlDbType.VarChar, 25);
                    cmd.Parameters.Add("@GCust_StateType", SqlDbType.VarChar, 25);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar,35);
                    cmd.Parameters["@GTitle"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Name"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_FName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_AdmNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_School"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Class"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Section"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Code"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_MobileNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Identifier"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_TINNO"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Address"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_City"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_State"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_StateCode"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_Country"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_EmailId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GValue"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GPoint"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GMember_Type"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@GCust_StateType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    // The connection is opened only around the call and closed straight after it.
                    // The close in finally covers the path where ExecuteNonQuery throws.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // If the procedure leaves @TEXTRETURN NULL, Value is DBNull, whose ToString is
                    // empty. That case therefore takes the same branch as an empty string.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        rbtnCUSTM.Checked = true;
                        // The code comes from the @GCust_Code output, not from the typed number.
                        cmbCustCode.Text = cmd.Parameters["@GCust_Code"].Value.ToString();
                    }
                    else
                    {
                        rbtnCUSTN.Checked = true;
                        GETCUSTSERIES();
                    }
                }
                // Runs whether or not the box was empty, but is skipped when an exception is
                // thrown.
                cmbTitle.Focus();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSCard_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Blank or whitespace-only text becomes "0". Any other text, numeric or not, is left as
        /// typed.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtValue.Text.Trim()))
            {
                txtValue.Text = "0";
            }
        }

        /// <summary>
        /// Same rule as the value box: a blank points box becomes "0".
        /// </summary>
        private void txtPoint_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
            {
                txtPoint.Text = "0";
            }
        }

        /// <summary>
        /// Marking every keypress handled rejects all typed characters. With the KeyDown handler
        /// below also swallowing Delete and Backspace, the state type can only be changed by
        /// picking from the list.
        /// </summary>
        private void cmbStateType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbStateType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any keystroke in the TIN box hides the tooltip attached to it.
        /// </summary>
        private void txtTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTIN);
        }

        private void txtMobileNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    // Packs four columns into one display string. For example, code C001, name
                    // Ravi, identifier X1 and status Active give "C001,Ravi,X1,Active". Under SQL
                    // Server's default null concatenation, a NULL in any of the four columns makes
                    // the whole FCUST NULL.
                    string QUERY="select Cust_Code+','+Cust_Name+','+Cust_Identifier+','+Cust_Status as FCUST from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                    da = new SqlDataAdapter(QUERY, con);
                    da.SelectCommand.Parameters.AddWithValue("Cust_MobileNo", txtMobileNo.Text.Trim());
                    dt = new DataTable();
                    // Fill opens the connection itself when it is closed and closes it again
                    // afterwards.
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        listCUSTOMER.DataSource = dt;
                        listCUSTOMER.DisplayMember = "FCUST";
                        // Binding a data source selects the first item, so the selection is
                        // cleared to leave no customer looking chosen.
                        listCUSTOMER.ClearSelected();
                    }
                    else
                    {
                        // No matching rows unbinds the list. The else branch below does the same
                        // for an empty box, so stale results never remain.
                        listCUSTOMER.DataSource = null;
                        listCUSTOMER.ClearSelected();
                    }
                }
                else
                {
                    listCUSTOMER.DataSource = null;
                    listCUSTOMER.ClearSelected();
                }

            }
            catch (SqlException SqlExcep)
            {
                MessageBox.Show(SqlExcep.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs a query on every text change, including each keystroke while typing a state name.
        /// </summary>
        private void cmbState_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The code is cleared first, so a state with no match in AUTO_State leaves the box
                // blank rather than showing the previous state's code.
                txtSCode.Text = "";
                string QUERY = "select StateCode from AUTO_State where State=@State";
                da = new SqlDataAdapter(QUERY, con);
                da.SelectCommand.Parameters.AddWithValue("@State", cmbState.Text.Trim());
                dsSTATECODE = new DataSet();
                da.Fill(dsSTATECODE, "AUTO_State");
                if (dsSTATECODE.Tables["AUTO_State"].Rows.Count > 0)
                {
                    // If several rows share the state name, only the first row's StateCode is
                    // used.
                    txtSCode.Text = dsSTATECODE.Tables["AUTO_State"].Rows[0]["StateCode"].ToString();
                }
            }
            catch (SqlException SqlExcep)
            {
                MessageBox.Show(SqlExcep.Message, "ERROR 4283", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, "ERROR 4287", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as Backspace get through; a letter like 'A'
            // is rejected.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows the Delete key. The KeyPress handler below rejects every typed character, so
        /// the balance type can only be chosen from the list.
        /// </summary>
        private void cmbOpnBalType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbOpnBalType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtOpnBal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows at most one decimal point. With "12.5" in the box, a second '.' is rejected.
            // The check looks at the whole text, not the selection, so it still rejects '.' when
            // the existing point is selected to be overwritten.
            if (e.KeyChar == '.')
            {
                if (txtOpnBal.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void txtOpnBal_Leave(object sender, EventArgs e)
        {
            // A blank opening balance becomes "0", matching the value and points boxes.
            if (string.IsNullOrEmpty(txtOpnBal.Text.Trim()))
            {
                txtOpnBal.Text = "0";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
