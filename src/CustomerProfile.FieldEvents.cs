/*
 * Event handlers for the customer profile form: cascading school, class and section lookups from
 * APOS_ScsMaster, per-control keystroke filters, a reset of every field for a new entry, and
 * form-wide shortcut keys. Other handlers load the customer image into a picture box or into a
 * byte parameter, show the lines and payment totals of a selected bill, and fill a credit-limit
 * grid per group or per category. All database work shares the form-level connection con and the
 * reused fields da, ds, dt and cmd, so each handler overwrites what the previous one left in them.
 * conv_photo only appends a parameter to the current cmd, so the caller must build cmd before
 * calling it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class CustomerProfile : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when focus leaves the class combo and rebuilds the section list for the school in
        /// txtSCHOOLNAME and the class in cmbClass. If the query finds no rows, the combo stays
        /// unbound and empty. The finally block closes con; Fill opens and closes a closed
        /// connection by itself, and Close on a closed connection does nothing.
        /// </summary>
        private void cmbClass_Leave(object sender, EventArgs e)
        {
            try
            {
                // The old section text and binding are cleared before querying, so a section from
                // the previous class cannot survive when the new query returns nothing or throws.
                cmbSection.Text = "";
                cmbSection.DataSource = null;
                string sq = "select SectionName from APOS_ScsMaster where " +
                            "SchoolName=@SchoolName and ClassName=@ClassName and ScsType=@ScsType";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@SchoolName", txtSCHOOLNAME.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ClassName", cmbClass.Text.Trim());
                // Classes and sections share one table; the ScsType value keeps them apart.
                // txtSCHOOLNAME_Leave runs the same query with "Class".
                da.SelectCommand.Parameters.AddWithValue("@ScsType", "Section");
                dsSECTION = new DataSet();
                da.Fill(dsSECTION, "APOS_ScsMaster");
                if (dsSECTION.Tables["APOS_ScsMaster"].Rows.Count > 0)
                {
                    cmbSection.DataSource = dsSECTION.Tables["APOS_ScsMaster"];
                    cmbSection.DisplayMember = "SectionName";
                    // Binding a table selects its first row by default; -1 leaves the combo blank
                    // so the user must pick a section.
                    cmbSection.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Swallowing every typed character means the combo can only change by choosing from its
        /// list. The KeyDown handler below also blocks Back and Delete.
        /// </summary>
        private void cmbDEFCUST_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDEFCUST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSection_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is replaced by the first character of its upper-case form, so
            // typing "a" enters "A".
            e.KeyChar = (e.KeyChar.ToString().ToUpper())[0];
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid from raising its default error dialog when a cell value cannot be
            // formatted or parsed. The other DataError handlers below do the same for their grids.
            e.ThrowException = false;
        }

        /// <summary>
        /// One level above cmbClass_Leave: when the school name loses focus, reloads the class list
        /// for that school. Only the class combo is reset here; the section list is refreshed when
        /// cmbClass later loses focus.
        /// </summary>
        private void txtSCHOOLNAME_Leave(object sender, EventArgs e)
        {
            try
            {
                cmbClass.Text = "";
                cmbClass.DataSource = null;

                string sq = "select ClassName from APOS_ScsMaster where " +
                            "SchoolName=@SchoolName and ScsType=@ScsType";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@SchoolName", txtSCHOOLNAME.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ScsType", "Class");
                dsCLASS = new DataSet();
                da.Fill(dsCLASS, "APOS_ScsMaster");
                if (dsCLASS.Tables["APOS_ScsMaster"].Rows.Count > 0)
                {
                    cmbClass.DataSource = dsCLASS.Tables["APOS_ScsMaster"];
                    cmbClass.DisplayMember = "ClassName";
                    // Leaves no class preselected after binding, so the user chooses one before
                    // sections load.
                    cmbClass.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void dataGridView5_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void datagrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// The grid reuses one editing control across cells. The handler is therefore always
        /// detached first and reattached only when the current cell is in column index 1. Editors
        /// for other columns end up with no numeric filter, and repeated edits never stack
        /// duplicate handlers.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //remove an existing event-handler first, to avoid adding it mulitple times
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);

            if (dataGridView2.CurrentCell.ColumnIndex == 1)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    //attach the event-handler
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        /// <summary>
        /// Accepts digits, '.', and control keys such as Backspace; everything else is swallowed.
        /// Unlike txtValue_KeyPress, it does not count the dots already present.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }        
       
        /// <summary>
        /// Prepares the form for a new customer. GETCUSTSERIES runs first, before any field is
        /// cleared. Then every text, combo, check and date control is reset, the customer list is
        /// unbound, and focus returns to the customer code combo.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                GETCUSTSERIES();

                rbtnCUSTN.Checked = true;
                txtCName.Text = "";
                txtAddress.Text = "";
                cmbLocality.Text = "";
                cmbCity.Text = "";
                cmbState.Text = "";
                txtSCode.Text = "";
                cmbCountry.Text = "";
                txtPhoneNo.Text = "";
                txtMobileNo.Text = "";
                txtSCHOOLNAME.Text = "";
                txtEmailId.Text = "";
                txtIdentifier.Text = "";
                txtSpouseName.Text = "";
                cmbCCRating.Text = "";
                cmbCategory.Text = "";
                txtCCredit.Text = "";
                cmbRCard.Text = "";
                rtxtCustLike.Text = "";
                rtxtCustDislike.Text = "";
                cmbVType.Text = "";
                txtVNo.Text = "";
                txtCompany.Text = "";
                txtDesignation.Text = "";
                txtProfession.Text = "";
                txtEducation.Text = "";
                txtLifeStyle.Text = "";
                txtPersonality.Text = "";
                txtPANNO.Text = "";
                txtTIN.Text = "";
                txtAADHARNO.Text = "";
                txtRemarks.Text = "";
                cmbMemType.Text = "";
                txtValue.Text = "";
                txtPoint.Text = "";
                // The opening balance is reset to a zero amount rather than left blank.
                txtOpnBal.Text = "0.00";
                checkYES.Checked = true;
                chkACTIVEDISC.Checked = false;

                // The marital-status combo goes back to its placeholder text instead of empty.
                cmbMS.Text = "--Select Status--";
                picCUSTIMAGE.Image = null;
                // Each date picker is set through a short-date string, which it parses under the
                // current culture, giving today's date.
                dateSDOB.Text = DateTime.Today.ToShortDateString();
                dateMARRIAGE.Text = DateTime.Today.ToShortDateString();
                dateDOB.Text = DateTime.Today.ToShortDateString();
                dateTimePicker4.Text = DateTime.Today.ToShortDateString();
                dateTimePicker5.Text = DateTime.Today.ToShortDateString();
                listCUSTOMER.DataSource = null;
                cmbCustCode.Focus();
            }
            //Exception For Sql server
            catch (SqlException excep)
            {
                MessageBox.Show(excep.Message.ToString(), "RunTime Error 40045", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Exception
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message.ToString(), "RunTime Error 40045", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing here is harmless when con is already closed, so the form never leaves
                // the connection open whichever step failed.
                con.Close();
            }
        }

        /// <summary>
        /// Opens the locality master as a separate, non-modal window; this form stays usable.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            LocalityMaster loc = new LocalityMaster();
            loc.Show();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GeographyMaster loc = new GeographyMaster();
            loc.Show();
        }

        private void btnImage_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustSummForm cusumRR = new CustSummForm();
            cusumRR.Show();
        }

        private void detailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustDetail cdetail = new CustDetail();
            cdetail.Show();
        }

        /// <summary>
        /// Form-wide shortcut handling. Enter moves to the next control. F1 opens a customer
        /// lookup, F2 clears and focuses the mobile search box, and F6 focuses it and selects its
        /// text. F4, F5 and F10 press the Delete, New and Save buttons, so the same button code
        /// runs. Escape asks before closing.
        /// </summary>
        private void Customer_Profile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress stops the Enter key from also reaching the focused control as a
                // character.
                e.SuppressKeyPress = true;
                // Arguments: move forward, tab-stop controls only, include nested controls, wrap
                // from the last control to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            else if (e.KeyCode == Keys.F1)
            {
                tooltip.Hide(cmbCustCode);
                tooltip.Hide(txtCName);
                // scsmaster is compared as the string "False"; any other value, including empty,
                // opens CustomerList instead of ListofUser.
                if (scsmaster == "False")
                {
                    str = "Customer Profile";
                    ListofUser f = new ListofUser(this);
                    // The caption string, the customer code combo and the firm are handed to the
                    // lookup form through delPassData before it is shown.
                    new delPassData(f.TXTData).Invoke(str, cmbCustCode, firm);
                    f.Owner = this;
                    f.Show();
                }
                else
                {
                    str = "Customer Profile";
                    CustomerList f = new CustomerList(this);
                    new delPassData(f.TXTPDATA).Invoke(str, cmbCustCode, firm);
                    f.Owner = this;
                    f.Show();
                }
            }

            else if (e.KeyCode == Keys.F2)
            {
                txtSMob.Text = "";
                txtSMob.Focus();
            }

            else if (e.KeyCode == Keys.F4)
            {
                btnDelete.PerformClick();
            }

            else if (e.KeyCode == Keys.F5)
            {
                btnNew.PerformClick();
            }

            else if (e.KeyCode == Keys.F6)
            {
                txtSMob.Focus();
                txtSMob.Select(0, txtSMob.Text.Trim().Length);
            }

            else if (e.KeyCode == Keys.F10)
            {
                btnSave.PerformClick();
            }

            // Escape is tested in its own if, but the key codes are exclusive, so at most one
            // branch runs per key.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        /// <summary>
        /// Hides the name tooltip on any keystroke, then filters by the ochar setting. With "True",
        /// letters, spaces, digits, '&amp;' and '.' are allowed, so "A &amp; B Traders." can be
        /// typed. With any other value only letters, whitespace and control keys pass, so digits,
        /// '&amp;' and '.' are dropped.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCName);
            if (ochar == "True")
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar) && (e.KeyChar != '&') && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Help.ShowHelp opens the given document with the application the system associates with
        /// it.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Vendor\Example Shop\English Help\Create Customer English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Example Vendor\Example Shop\Hindi Help\Create Customer.docx");
        }

        /// <summary>
        /// Letters, whitespace and control keys only: "New Delhi" can be typed but "Sector 5" loses
        /// its digit. KeyPress filters typing only, not pasted text; the handlers that follow use
        /// the same rule.
        /// </summary>
        private void cmbCity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmbState_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void rtxtCustLike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void rtxtCustDislike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmbCountry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSpouseName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets the user pick an image file and shows it in the customer picture box. Cancelling
        /// leaves the current image unchanged.
        /// </summary>
        private void picCUSTIMAGE_Click(object sender, EventArgs e)
        {
            OpenFileDialog opFile = new OpenFileDialog();
            opFile.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";
            if (opFile.ShowDialog() == DialogResult.OK)
            {
                picCUSTIMAGE.Image = System.Drawing.Image.FromFile(opFile.FileName);
            }
        }

        private void conv_photo()
        {
            if (picCUSTIMAGE.Image != null)
            {
                ms = new MemoryStream();
                picCUSTIMAGE.Image.Save(ms, ImageFormat.Jpeg);

                byte[] a = new byte[ms.Length];
                // Saving leaves the stream positioned at its end. Without rewinding, Read would
                // copy 0 bytes into a and the array would stay all zeros.
                ms.Position = 0;
                ms.Read(a, 0, a.Length);
                cmd.Parameters.AddWithValue("@Cust_Image", a);
            }
            else
            {
                cmd.Parameters.Add("@Cust_Image", System.Data.SqlDbType.Image).Value = DBNull.Value;
            }
        }

        private void txtProfession_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtLifeStyle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtPersonality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Browse alternative to clicking the picture. The chosen path goes to bgImage and its bare
        /// file name to imgname. The image is shown stretched, and a copy is saved under the same
        /// file name in a fixed folder. Any exception ends the handler without a message, because
        /// the ToString result is discarded.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog theDialog = new OpenFileDialog();
                theDialog.Filter = "image files|*.jpg;*.png;*.gif;*.icon;.*;";
                DialogResult result = theDialog.ShowDialog();
                // Abort and Cancel both return before any field or image is changed.
                if (result == DialogResult.Abort)
                {
                    return;
                }

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                bgImage = theDialog.FileName;
                imgname = System.IO.Path.GetFileName(bgImage);
                picCUSTIMAGE.Image = System.Drawing.Image.FromFile(theDialog.FileName);
                picCUSTIMAGE.SizeMode = PictureBoxSizeMode.StretchImage;
                picCUSTIMAGE.Image.Save(@"C:\RENTARO\" + imgname + "");

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Blocks all typed characters in the title combo; the KeyDown handler below also blocks
        /// Delete, so the title can only be chosen from the list.
        /// </summary>
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Shows the items and payment totals of the bill selected in listBill. Both queries filter
        /// by bill number, session (null becomes empty), firm and POS code. Items go to
        /// dataGridView1. label45 gets cash + card + cheque + transfer and label48 gets customer
        /// credit. Errors are swallowed without a message.
        /// </summary>
        private void listBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The connection is closed first because Open further down throws if con is
                // already open.
                con.Close();
                double sum, sum1;
                string cash, cash1, creditcard, creditcard1, custcredit, custcredit1,
                    chddd, chddd1, transamt, transamt1;
                string sq = "select Item_Code,Item_Description,Rate,Quantity,NetAmount,Date from APOS_Billing where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);

                dataGridView1.AutoGenerateColumns = false;
                // With AutoGenerateColumns off, the five existing grid columns are mapped by index
                // to the query's columns. The selected Date column is not bound to any of them.
                dataGridView1.Columns[0].Name = "Item_Code";
                dataGridView1.Columns[0].DataPropertyName = "Item_Code";

                dataGridView1.Columns[1].Name = "Item_Description";
                dataGridView1.Columns[1].DataPropertyName = "Item_Description";

                dataGridView1.Columns[2].Name = "Rate";
                dataGridView1.Columns[2].DataPropertyName = "Rate";

                dataGridView1.Columns[3].Name = "Quantity";
                dataGridView1.Columns[3].DataPropertyName = "Quantity";

                dataGridView1.Columns[4].Name = "NetAmount";
                dataGridView1.Columns[4].DataPropertyName = "NetAmount";

                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();

                sum = 0; sum1 = 0;
                string sa = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(sa, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", listBill.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_BillPrint");
                con.Close();
                // Only the first APOS_BillPrint row for the bill is used.
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    DataRow row1 = ds.Tables["APOS_BillPrint"].Rows[0];
                    cash = row1["Cash"].ToString();
                    creditcard = row1["Credit_Card"].ToString();
                    custcredit = row1["Cust_Credit"].ToString();
                    chddd = row1["Cheque"].ToString();
                    transamt = row1["Transfer_Amt"].ToString();

                    // A database NULL converts to an empty string, so each blank amount is
                    // replaced by "0" before parsing. Example: Cash 500, Credit_Card NULL, Cheque
                    // 200, Transfer_Amt 0 and Cust_Credit 300 give label45 "700.00" and label48
                    // "300.00".
                    if (cash == "")
                    { cash1 = "0"; }
                    else
                    { cash1 = cash; }
                    if (creditcard == "")
                    { creditcard1 = "0"; }
                    else
                    { creditcard1 = creditcard; }
                    if (custcredit == "")
                    { custcredit1 = "0"; }
                    else
                    { custcredit1 = custcredit; }
                    if (chddd == "")
                    { chddd1 = "0"; }
                    else
                    { chddd1 = chddd; }
                    if (transamt == "")
                    { transamt1 = "0"; }
                    else
                    { transamt1 = transamt; }

                    sum = sum + Convert.ToDouble(cash1) + Convert.ToDouble(creditcard1) + Convert.ToDouble(chddd1) + Convert.ToDouble(transamt1);
                    sum1 = sum1 + Convert.ToDouble(custcredit1);
                    label45.Text = sum.ToString("0.00");
                    label48.Text = sum1.ToString("0.00");
                }
                else
                {
                    // With no payment row, both total labels are blanked rather than keeping the
                    // previous bill's values.
                    label45.Text = "";
                    label48.Text = "";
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

        /// <summary>
        /// Blocks Delete and Backspace in the customer code combo so an entered code cannot be
        /// erased by key.
        /// </summary>
        private void cmbCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        private void cmbTitle_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete is blocked here; other typed characters are already swallowed by
            // cmbTitle_KeyPress.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck; only the check runs. Every group code is
        /// listed in column 0 of dataGridView5. If the customer has any credit row at this POS,
        /// each grid row gets its 'Group' credit limit in column 1, or blank when none exists. This
        /// costs one query per row. Otherwise column 1 is cleared for all rows.
        /// </summary>
        private void rbtnGrp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGrp.Checked == true)
            {
                string st = "select distinct GroupCode from APOS_Group_Master";
                da = new SqlDataAdapter(st, con);
                dt = new DataTable();
                da.Fill(dt);

                dataGridView5.AutoGenerateColumns = false;
                dataGridView5.Columns[0].HeaderText = "Group";

                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();

                // The reader is used only to learn whether any row exists; closing con also closes
                // the reader, which is required before the next Fill on the same connection.
                con.Open();
                string st1 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                cmd = new SqlCommand(st1, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader sdr = cmd.ExecuteReader();
                Boolean iscode = sdr != null && sdr.HasRows;
                con.Close();
                // iscode is true when at least one credit row exists for this customer code and
                // POS, whatever its type.
                if (iscode == true)
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        string st2 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(st2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow row1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credit = row1["Credit_Limit"].ToString();
                            // The limit is written as the raw database string, so its formatting
                            // depends on the column's value.
                            dataGridView5.Rows[i].Cells[1].Value = credit;
                        }
                        else
                        {
                            dataGridView5.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        dataGridView5.Rows[i].Cells[1].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as rbtnGrp_CheckedChanged, with category descriptions and Type 'Category'.
        /// Column 0 keeps the name "Code" in both modes; only its header and bound property change,
        /// so the two radio buttons share one grid layout.
        /// </summary>
        private void rbtnCat_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnCat.Checked == true)
            {
                string st = "select distinct Item_Description from APOS_Item_Category_Master";
                da = new SqlDataAdapter(st, con);
                dt = new DataTable();
                da.Fill(dt);

                dataGridView5.AutoGenerateColumns = false;
                dataGridView5.Columns[0].HeaderText = "Category";

                dataGridView5.Columns[0].Name = "Code";
                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                dataGridView5.DataSource = dt;
                dataGridView5.ClearSelection();

                con.Open();
                string st1 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                cmd = new SqlCommand(st1, con);
                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                SqlDataReader sdr = cmd.ExecuteReader();
                Boolean iscode = sdr != null && sdr.HasRows;
                con.Close();
                if (iscode == true)
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        string st2 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category' and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(st2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow row1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credit = row1["Credit_Limit"].ToString();
                            dataGridView5.Rows[i].Cells[1].Value = credit;
                        }
                        else
                        {
                            dataGridView5.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        dataGridView5.Rows[i].Cells[1].Value = "";
                    }
                } 
            }
        }

        /// <summary>
        /// Checks or unchecks every item of checkedListBox1 to match checkBox1; the two conditions
        /// are exclusive, so exactly one loop runs.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Checked);
                }
            }
            if (checkBox1.Checked == false)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Digits, control keys and a single '.' are allowed. A '.' is rejected when the text
        /// already holds one and returns early either way, so after "12.5" a second '.' is dropped.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtValue.Text.Contains("."))
                {
                    e.Handled = true;
                }
                return;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same single-dot numeric rule as txtValue_KeyPress, applied to txtPoint.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPoint.Text.Contains("."))
                {
                    e.Handled = true;
                }
                return;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
    }
}
