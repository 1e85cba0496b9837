using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class BillOperation : System.Windows.Forms.Form
    {
        private void cmbSMode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbCBank_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtTAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtTAmt.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

        }
        private void cmbTBName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCash.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        private void txtCredit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCredit.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        private void txtBalAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtNTotal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtCCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtUCName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtNAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtUBNAmt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtUBCustId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtUBCustName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtBCId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtBCustName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void chkMSMode_CheckedChanged(object sender, System.EventArgs e)
        {

            if (chkMSMode.Checked == true)
            {
                double Ca;
                if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                {
                    Ca = 0;
                }
                else
                {
                    Ca = Convert.ToDouble(txtCash.Text.Trim());
                }

                double Cr;
                if (string.IsNullOrEmpty(txtCredit.Text.Trim()))
                {
                    Cr = 0;
                }
                else
                {
                    Cr = Convert.ToDouble(txtCredit.Text.Trim());
                }

                double Cu;
                if (string.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                {
                    Cu = 0;
                }
                else
                {
                    Cu = Convert.ToDouble(txtCustCredit.Text.Trim());
                }

                double Ch;
                if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                {
                    Ch = 0;
                }
                else
                {
                    Ch = Convert.ToDouble(txtCheque.Text.Trim());
                }


                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                {
                    this.txtCustCredit.Text = txtCustCredit.Text.Trim();
                }
                if (txtCash.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCredit.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCheque.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }

                label11.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                label21.Visible = true;
                txtCash.Visible = true;
                txtCredit.Visible = true;
                txtCustCredit.Visible = true;
                txtCheque.Visible = true;

            }
            else
            {
                label11.Visible = false;
                label22.Visible = false;
                label23.Visible = false;
                label21.Visible = false;
                txtCash.Visible = false;
                txtCredit.Visible = false;
                txtCustCredit.Visible = false;
                txtCheque.Visible = false;
                txtCash.Text = "";
                txtCredit.Text = "";
                txtCustCredit.Text = "";
                txtCheque.Text = "";
            }

        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\GARROMEX\TELRONO - BOOK\English Help\Bill Operation English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\GARROMEX\TELRONO - BOOK\Hindi Help\Bill Operation.docx");
        }

        private void txtSAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) &&
             (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            
        }

        private void cmbBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbUPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbUBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            tooltip.Hide(this.cmbUBillNo);
            return;
        }
        private void cmbBPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbBBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            tooltip.Hide(this.cmbBBillNo);
            return;
        }
        private void cmbUBPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbUBBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            tooltip.Hide(this.cmbUBBillNo);
            return;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (userlevel == "T" || userlevel == "Admin")
                {
                    string Query = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(Query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBillNo.DisplayMember = "Bill_No";
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                    txtTSBAmt.Text = "";
                    txtTAmt.Text = "";
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (userlevel == "T" || userlevel == "Admin")
                {
                    string Query = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Date=@Date and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(Query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker2.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbUBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbUBillNo.DisplayMember = "Bill_No";
                        cmbUBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbUBillNo.DataSource = null;
                    }
                    dgvUBS.DataSource = null;
                    cmbUBillNo.Text = "";
                    txtNTotal.Text = "";
                    txtCCode.Text = "";
                    txtUCName.Text = "";
                    cmbComment.Text = "";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        private void txtCustCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCustCredit.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        private void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCheque.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))

            {
                e.Handled = true;

            }

        }
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtGrossPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtBalAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtSAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtTSBAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtCName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbUPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtNTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtUCName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbBPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtNAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtBCId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtBCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbUBPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtUBNAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtUBCustId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtUBCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbBBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtCash_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Ca;
                if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                {
                    Ca = 0;
                }
                else
                {
                    Ca = Convert.ToDouble(txtCash.Text.Trim());
                }
                
                double Cr;
                if (string.IsNullOrEmpty(txtCredit.Text.Trim()))
                {
                    Cr = 0;
                }
                else
                {
                    Cr = Convert.ToDouble(txtCredit.Text.Trim());
                }

                double Cu;
                if (string.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                {
                    Cu = 0;
                }
                else
                {
                    Cu = Convert.ToDouble(txtCustCredit.Text.Trim());
                }

                double Ch;
                if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                {
                    Ch = 0;
                }
                else
                {
                    Ch = Convert.ToDouble(txtCheque.Text.Trim());
                }


                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                {
                    this.txtCustCredit.Text = txtCustCredit.Text.Trim();
                }
                if (txtCash.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCredit.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCheque.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            
        }

        private void txtCredit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Ca;
                if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                {
                    Ca = 0;
                }
                else
                {
                    Ca = Convert.ToDouble(txtCash.Text.Trim());
                }

                double Cr;
                if (string.IsNullOrEmpty(txtCredit.Text.Trim()))
                {
                    Cr = 0;
                }
                else
                {
                    Cr = Convert.ToDouble(txtCredit.Text.Trim());
                }

                double Cu;
                if (string.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                {
                    Cu = 0;
                }
                else
                {
                    Cu = Convert.ToDouble(txtCustCredit.Text.Trim());
                }

                double Ch;
                if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                {
                    Ch = 0;
                }
                else
                {
                    Ch = Convert.ToDouble(txtCheque.Text.Trim());
                }


                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                {
                    this.txtCustCredit.Text = txtCustCredit.Text.Trim();
                }
                if (txtCash.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCredit.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCheque.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtCustCredit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Ca;
                if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                {
                    Ca = 0;
                }
                else
                {
                    Ca = Convert.ToDouble(txtCash.Text.Trim());
                }

                double Cr;
                if (string.IsNullOrEmpty(txtCredit.Text.Trim()))
                {
                    Cr = 0;
                }
                else
                {
                    Cr = Convert.ToDouble(txtCredit.Text.Trim());
                }

                double Cu;
                if (string.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                {
                    Cu = 0;
                }
                else
                {
                    Cu = Convert.ToDouble(txtCustCredit.Text.Trim());
                }

                double Ch;
                if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                {
                    Ch = 0;
                }
                else
                {
                    Ch = Convert.ToDouble(txtCheque.Text.Trim());
                }


                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                {
                    this.txtCustCredit.Text = txtCustCredit.Text.Trim();
                }
                if (txtCash.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCredit.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCheque.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtCheque_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Ca;
                if (string.IsNullOrEmpty(txtCash.Text.Trim()))
                {
                    Ca = 0;
                }
                else
                {
                    Ca = Convert.ToDouble(txtCash.Text.Trim());
                }

                double Cr;
                if (string.IsNullOrEmpty(txtCredit.Text.Trim()))
                {
                    Cr = 0;
                }
                else
                {
                    Cr = Convert.ToDouble(txtCredit.Text.Trim());
                }

                double Cu;
                if (string.IsNullOrEmpty(txtCustCredit.Text.Trim()))
                {
                    Cu = 0;
                }
                else
                {
                    Cu = Convert.ToDouble(txtCustCredit.Text.Trim());
                }

                double Ch;
                if (string.IsNullOrEmpty(txtCheque.Text.Trim()))
                {
                    Ch = 0;
                }
                else
                {
                    Ch = Convert.ToDouble(txtCheque.Text.Trim());
                }


                if (txtCash.Text.Trim() == "" || txtCredit.Text.Trim() == "" || txtCustCredit.Text.Trim() == "" || txtCheque.Text.Trim() == "")
                {
                    this.txtCustCredit.Text = txtCustCredit.Text.Trim();
                }
                if (txtCash.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCredit.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
                if (txtCheque.Text.Trim() != "")
                {
                    txtCustCredit.Text = (Convert.ToDouble(txtSAmt.Text.Trim()) - Ca - Cr - Ch).ToString();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        private void cmbUBBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }

        }

        private void cmbCCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.Rows.Clear();
                string Query = "select Cust_Identifier,Value from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCCode.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        label42.Text = ds.Tables[0].Rows[0]["Cust_Identifier"].ToString();
                        label43.Text = ds.Tables[0].Rows[0]["Value"].ToString();
                    }
                    else
                    {
                        label42.Text = "";
                        label43.Text = "0";
                    }

            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }

        }

        private void cmbSMode_TextChanged(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
