/*
 * Saves the customer profile form when the save button is clicked. The handler first turns check
 * boxes and radio buttons into the short codes the customer tables store. It then checks required
 * fields and the email and GSTIN formats, returning early with a tooltip on the first failure.
 * Once validation passes it runs CUSTOMERDEFAULTUPDATE. With rbtnCUSTM checked it updates the row
 * keyed by the customer code; with rbtnCUSTN checked it asks SP_CHECKDBCONFIG whether another
 * customer may be created and, if allowed, inserts a new row. Both paths then write discount rows
 * from dataGridView2 and credit rows for each pair of checkedListBox1 item and dataGridView5 row,
 * all through the form's shared con connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Statements run one by one with no transaction around them, so an exception part way
        /// through leaves every write already made in place. The catch blocks below only report the
        /// message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Copies imgname into the shared custimg field before the checks, so it is set even
            // when validation returns early.
            custimg = imgname;
            // Gender is stored as a single letter: M when rbtnM is checked, otherwise F, so
            // leaving both radio buttons unchecked still saves F.
            check = rbtnM.Checked ? "M" : "F";
            // dobtype becomes YES or NO from checkYES and is written to Cust_DOBTYPE on both
            // paths.
            dobtype = checkYES.Checked ? "YES" : "NO";
            // custactdisc and custacttax are Y/N flags written to the Active and TaxActive columns
            // of every discount row, so one setting covers the whole grid rather than each row.
            custactdisc = chkACTIVEDISC.Checked ? "Y" : "N";
            custacttax = chkTAXACTIVE.Checked ? "Y" : "N";
            // A blank card value or point count becomes the string 0; any other trimmed text is
            // passed on unchanged as the Value and Point parameters.
            cardvalue = string.IsNullOrEmpty(txtValue.Text.Trim()) ? "0" : txtValue.Text.Trim();
            cardpoint = string.IsNullOrEmpty(txtPoint.Text.Trim()) ? "0" : txtPoint.Text.Trim();
            Regex regEx, regEx1;
            string strRegex = @"^[a-zA-Z0-9]([\w\.-]{0,28}[a-zA-Z0-9])?@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$";
            regEx = new Regex(strRegex);

            // GSTIN pattern: a two-digit prefix from 01 to 37 (00 and 38 or above fail), then one
            // or more 13-character blocks. Each block is five letters, four digits, a letter, a
            // digit 1-9 or a letter, a Z in either case, and a letter or digit. For example,
            // 27ABCDE1234F1Z5 splits into 27, ABCDE, 1234, F, 1, Z, 5 and matches, giving the
            // one-block length of 15.
            string strRegex1 = @"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$";
            regEx1 = new Regex(strRegex1);

            // The checks run in a fixed order and stop at the first failure. Each one titles the
            // tooltip, shows it on the failing control and moves focus there before returning, so
            // nothing reaches the database.
            if (string.IsNullOrEmpty(cmbCustCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Customer Code shouldn't empty", cmbCustCode);
                cmbCustCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtCName.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Customer Name shouldn't empty", txtCName);
                txtCName.Focus();
                return;
            }
            // phnoman is compared with the literal text True, so the mobile number is required
            // only when the field holds exactly that string; any other value, null included, skips
            // this check.
            if (phnoman == "True")
            {
                if (string.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Mobile No. shouldn't empty", txtMobileNo);
                    txtMobileNo.Focus();

                    return;
                }
            }
            // Email and GSTIN are optional: they are tested against their patterns only when not
            // blank. The trimmed text is what gets tested, and it is also what gets saved.
            if (!string.IsNullOrEmpty(txtEmailId.Text.Trim()))
            {
                if (!regEx.IsMatch(txtEmailId.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Please Enter Correct Email Id", txtEmailId);
                    txtEmailId.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(txtTIN.Text.Trim()))
            {
                if (!regEx1.IsMatch(txtTIN.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Wrong Input";
                    tooltip.Show("Please Enter Correct GSTIN No.", txtTIN);
                    txtTIN.Focus();
                    return;
                }
            }
            try
            {
                // Runs before either branch, and still runs when neither rbtnCUSTM nor rbtnCUSTN
                // is checked. In that case this procedure call is the only write the method makes.
                cmd = new SqlCommand("CUSTOMERDEFAULTUPDATE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "DEFAULTUPDATE");
                cmd.Parameters.AddWithValue("@DefaultCust", cmbDEFCUST.Text.Trim());
                // Each statement opens and closes the shared con itself, so con must be closed on
                // entry here; Open on an already open SqlConnection throws
                // InvalidOperationException.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Update path for an existing customer. It ends with return, so the rbtnCUSTN
                // block below runs only when this one is skipped.
                if (rbtnCUSTM.Checked)
                {
                    con.Open();
                    bool flag = false;
                    // The card identifier check excludes the customer being edited (Cust_Code !=
                    // current code), so a customer can keep their own card. A blank identifier
                    // skips the query and never counts as a clash.
                    if (string.IsNullOrEmpty(txtIdentifier.Text.Trim()))
                    {
                        flag = false;
                    }
                    else
                    {
                        string select12 = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Code!=@Cust_Code";
                        cmd = new SqlCommand(select12, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        reader = cmd.ExecuteReader();
                        flag = reader != null && reader.HasRows;
                    }
                    con.Close();
                    if (flag == true)
                    {
                        MessageBox.Show("CARD ALREADY ASSIGNED TO ANOTHER USER");
                        txtIdentifier.Focus();
                        return;
                    }
                    // Overwrites the listed columns of the row whose Cust_Code matches. This
                    // update does not touch Cust_CreditRating, POS_Code, Previous_Value or
                    // Cust_Status, which only the insert below sets, and it writes points to
                    // PreviousPoint instead.
                    string update1 = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Source=@Cust_Source,Cust_FName=@Cust_FName,Cust_AdmNo=@Cust_AdmNo,Cust_School=@Cust_School,Cust_Class=@Cust_Class,Cust_Section=@Cust_Section,Cust_Address=@Cust_Address,Cust_Locality=@Cust_Locality,Cust_City=@Cust_City,Cust_State=@Cust_State, Cust_StateCode=@Cust_StateCode ,Cust_Country=@Cust_Country,Cust_PhoneNo=@Cust_PhoneNo,Cust_MobileNo=@Cust_MobileNo,Cust_Route=@Cust_Route,Cust_EmailId=@Cust_EmailId,Cust_Identifier=@Cust_Identifier,Cust_DOB=@Cust_DOB,Cust_TINNO=@Cust_TINNO,Cust_Gender=@Cust_Gender,Marital_Status=@Marital_Status,Cust_SpouseName=@Cust_SpouseName,Cust_SpouseDOB=@Cust_SpouseDOB,Cust_MarriageDate=@Cust_MarriageDate,Cust_InfoDate=@Cust_InfoDate,Cust_LoyalityEffDate=@Cust_LoyalityEffDate,Cust_Image=@Cust_Image,Cust_Credit=@Cust_Credit,Cust_RateCard=@Cust_RateCard,Cust_Like=@Cust_Like,Cust_Dislike=@Cust_Dislike,Vehical_Type=@Vehical_Type,Vehical_No=@Vehical_No,Cust_Company=@Cust_Company,Cust_Designation=@Cust_Designation,Cust_Profession=@Cust_Profession,Cust_Education=@Cust_Education,FamilyMember=@FamilyMember,LifeStyle=@LifeStyle,Personality=@Personality,Cust_PANNo=@Cust_PANNo,Cust_Remark=@Cust_Remark,Cust_Comment=@Cust_Comment,Loyality_Code=@Loyality_Code,Member_Type=@Member_Type,Cust_GRT=@Cust_GRT,Cust_CT=@Cust_CT,Cust_DOBTYPE=@Cust_DOBTYPE,Cust_StateType=@Cust_StateType,Cust_AADHAR=@Cust_AADHAR,Value=@Value,Point=@Point,PreviousPoint=@PreviousPoint,DefCust=@DefCust,CMID=@CMID where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(update1, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_FName", txtFATHERNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_AdmNo", txtAdmissionNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_School", txtSCHOOLNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Class", cmbClass.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Section", cmbSection.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Route", txtSCHOOLNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                    // Convert.ToDateTime parses the picker text with the current culture. Text it
                    // cannot parse throws FormatException, which the general catch reports after
                    // CUSTOMERDEFAULTUPDATE has already run.
                    cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                    cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Gender", check);
                    cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                    cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));

                    cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text));
                    cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));

                    cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_RateCard", cmbRCard.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                    cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                    // The numeric up-down's decimal Value is passed, not its text.
                    cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                    cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                    cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                    cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                    cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                    cmd.Parameters.AddWithValue("@Value", cardvalue);
                    cmd.Parameters.AddWithValue("@Point", cardpoint);
                    // oldpoint is not set in this method; whatever the field holds is written to
                    // PreviousPoint next to the new Point value.
                    cmd.Parameters.AddWithValue("@PreviousPoint", oldpoint);
                    cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                    cmd.Parameters.AddWithValue("@CMID", suid);

                    // conv_photo runs after every parameter is added and just before the update
                    // executes. SETOPNBAL runs only after the customer row has been written.
                    conv_photo();
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    SETOPNBAL();

                    // Discounts are replaced, not merged. All existing discount rows for the
                    // customer are deleted and each grid row is inserted again, so removing a grid
                    // row removes that discount.
                    string delete1 = "delete from APOS_Customer_Disc where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(delete1, con);
                    cmd.Parameters.AddWithValue("Customer_Code", cmbCustCode.Text.Trim());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Rows.Count includes the grid's new-row placeholder when user row adding is
                    // enabled. Blank cells in such a row fall back to discount 0 and tax code NT.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        string valid1, valid2;
                        // Both validity dates come from the same two pickers for every row. They
                        // fall back to the shared date string when a picker's text is empty, and
                        // are parsed only when the insert parameters are built.
                        if (string.IsNullOrEmpty(dateTimePicker6.Text))
                        {
                            valid1 = date;
                        }
                        else
                        {
                            valid1 = dateTimePicker6.Text;
                        }

                        if (string.IsNullOrEmpty(dateTimePicker7.Text))
                        {
                            valid2 = date;
                        }
                        else
                        {
                            valid2 = dateTimePicker7.Text;
                        }
                        // Column 0 holds the discount and column 1 the tax code, both read from
                        // Value; the group code comes from column 2's FormattedValue.
                        if (dataGridView2[0, i].Value != null && dataGridView2[0, i].Value.ToString() != string.Empty)
                            disc = dataGridView2.Rows[i].Cells[0].Value.ToString();
                        else
                            disc = "0";
                        if (dataGridView2[1, i].Value != null && dataGridView2[1, i].Value.ToString() != string.Empty)
                            gtaxcode = dataGridView2.Rows[i].Cells[1].Value.ToString();
                        else
                            gtaxcode = "NT";

                        string insert4 = "insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,Discount_Valid,Valid_To,Active,TaxActive,TaxCode,Firm)values(@Customer_Code,@Group_Code,@Discount,@Discount_Valid,@Valid_To,@Active,@TaxActive,@TaxCode,@Firm)";

                        cmd = new SqlCommand(insert4, con);
                        cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount", disc);
                        cmd.Parameters.AddWithValue("@Discount_Valid", Convert.ToDateTime(valid1));
                        cmd.Parameters.AddWithValue("@Valid_To", Convert.ToDateTime(valid2));
                        cmd.Parameters.AddWithValue("@Active", custactdisc);
                        cmd.Parameters.AddWithValue("@TaxActive", custacttax);
                        cmd.Parameters.AddWithValue("@TaxCode", gtaxcode);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }
                    // For each checkbox item (a POS code), every credit grid row is written with
                    // that item's checked state as Status. The key is Customer_Code, Description,
                    // Type and POS_Code, so each POS keeps its own row and status.
                    for (int i = 0; i < checkedListBox1.Items.Count; i++)
                    {
                        // Both branches read the item as the POS code and only checkpos differs.
                        // Each item must be a string, or the cast throws InvalidCastException.
                        if (checkedListBox1.GetItemChecked(i))
                        {
                            checkpos = true;
                            str = (String)checkedListBox1.Items[i];
                        }
                        else
                        {
                            checkpos = false;
                            str = (String)checkedListBox1.Items[i];
                        }
                        for (int j = 0; j < dataGridView5.Rows.Count; j++)
                        {
                            if (dataGridView5[1, j].Value != null && dataGridView5[1, j].Value.ToString() != string.Empty)
                                credit = dataGridView5.Rows[j].Cells[1].Value.ToString();
                            else
                                credit = "0";
                            // If neither rbtnGrp nor rbtnCat is checked, type keeps whatever value
                            // the shared field held before.
                            if (rbtnGrp.Checked)
                                type = "Group";
                            if (rbtnCat.Checked)
                                type = "Category";
                            // One existence lookup per (customer, description, type, POS) key
                            // decides between update and insert. With 3 POS items and 4 credit
                            // rows, that is 12 lookups plus 12 writes, each on its own open and
                            // close.
                            con.Open();
                            string select13 = "select Customer_Code,Description,Type,POS_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and Description=@Description and Type=@Type and POS_Code=@POS_Code";
                            cmd = new SqlCommand(select13, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Type", type);
                            cmd.Parameters.AddWithValue("@POS_Code", str);
                            SqlDataReader reader3 = cmd.ExecuteReader();
                            bool check13 = reader3 != null && reader3.HasRows;
                            // Closing here before the update or insert matters. With the select's
                            // reader still open on con, another command on the same connection
                            // would fail unless multiple active result sets are enabled.
                            con.Close();
                            if (check13 == true)
                            {
                                string update2 = "update APOS_Customer_Credit set Credit_Limit=@Credit_Limit, Status=@Status where Customer_Code=@Customer_Code and Description=@Description and Type=@Type and POS_Code=@POS_Code";
                                cmd = new SqlCommand(update2, con);
                                cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                // Status takes the bool checkpos, so unticking a POS keeps its
                                // credit row but sets Status to false instead of deleting the row.
                                cmd.Parameters.AddWithValue("@Status", checkpos);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                string insert5 = "insert into APOS_Customer_Credit(Customer_Code,Type,Description,Credit_Limit,Status,POS_Code)values(@Customer_Code,@Type,@Description,@Credit_Limit,@Status,@POS_Code)";
                                cmd = new SqlCommand(insert5, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                cmd.Parameters.AddWithValue("@Status", checkpos);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                    // The success message appears only after every write has finished. GETRESET
                    // and then GETCUSTSERIES run before focus returns to the code box.
                    MessageBox.Show("Customer Record Updated Successfully");
                    GETRESET();
                    GETCUSTSERIES();
                    cmbCustCode.Focus();
                    return;
                }
                if (rbtnCUSTN.Checked)
                {
                    // SP_CHECKDBCONFIG decides whether another customer may be created, from tn,
                    // plantype, df, the parsed date, session and firm. It answers through the
                    // @TEXTRETURN output parameter.
                    cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "Customer");
                    cmd.Parameters.AddWithValue("@TN", tn);
                    cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                    cmd.Parameters.AddWithValue("@DF", df);
                    cmd.Parameters.AddWithValue("@TranDate", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // An output parameter needs an explicit type and size (VarChar, 45 here). Its
                    // Value is read only after ExecuteNonQuery returns.
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The comparison is exact and case-sensitive, so only the text Allow proceeds.
                    // A DBNull output turns into an empty string and goes to the refusal message.
                    if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                    {
                        con.Open();
                        bool check13 = false;
                        if (string.IsNullOrEmpty(txtIdentifier.Text.Trim()))
                        {
                            check13 = false;
                        }
                        else
                        {
                            // For a new customer, any existing row with the same card identifier
                            // is a clash, because there is no own row to exclude.
                            string select13 = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                            cmd = new SqlCommand(select13, con);
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                            reader = cmd.ExecuteReader();
                            check13 = reader != null && reader.HasRows;
                        }
                        con.Close();
                        if (check13 == true)
                        {
                            MessageBox.Show("CARD NO. ALREADY ASSIGNED TO ANOTHER CUSTOMER");
                            txtIdentifier.Focus();
                            return;
                        }
                        // GETCUSTCURRSERIES runs after the clash check and before cmbCustCode is
                        // read for the insert, so any change it makes to that box is the code that
                        // gets inserted.
                        GETCUSTCURRSERIES();
                        // Inserts a full row. Besides the fields the update sets, it writes
                        // Cust_CreditRating from cmbCCRating, POS_Code from cmbPOS, Previous_Value
                        // fixed at 0.00 and Cust_Status fixed at Active.
                        string insert6 = "insert into APOS_Customer(Cust_Code,Cust_Source,Title,Cust_Name,Cust_FName,Cust_AdmNo,Cust_School,Cust_Class,Cust_Section,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_DOB,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_SpouseDOB,Cust_MarriageDate,Cust_Image,Cust_CreditRating,Cust_InfoDate,Cust_LoyalityEffDate,Cust_Credit,Cust_RateCard,Cust_Like,Cust_Dislike,Vehical_Type,Vehical_No,Cust_Company,Cust_Designation,Cust_Profession,Cust_Education,FamilyMember,LifeStyle,Personality,Cust_PANNo,Cust_Remark,Cust_Comment,Loyality_Code,POS_Code,Value,Point,Previous_Value,Member_Type,Cust_TINNO,Cust_GRT,Cust_CT,Cust_DOBTYPE,Cust_StateType,Cust_AADHAR,DefCust,CMID,Cust_Status)values(@Cust_Code,@Cust_Source,@Title,@Cust_Name,@Cust_FName,@Cust_AdmNo,@Cust_School,@Cust_Class,@Cust_Section,@Cust_Address,@Cust_Locality,@Cust_City,@Cust_State,@Cust_StateCode,@Cust_Country,@Cust_PhoneNo,@Cust_MobileNo,@Cust_Route,@Cust_EmailId,@Cust_Identifier,@Cust_DOB,@Cust_Gender,@Marital_Status,@Cust_SpouseName,@Cust_SpouseDOB,@Cust_MarriageDate,@Cust_Image,@Cust_CreditRating,@Cust_InfoDate,@Cust_LoyalityEffDate,@Cust_Credit,@Cust_RateCard,@Cust_Like,@Cust_Dislike,@Vehical_Type,@Vehical_No,@Cust_Company,@Cust_Designation,@Cust_Profession,@Cust_Education,@FamilyMember,@LifeStyle,@Personality,@Cust_PANNo,@Cust_Remark,@Cust_Comment,@Loyality_Code,@POS_Code,@Value,@Point,@Previous_Value,@Member_Type,@Cust_TINNO,@Cust_GRT,@Cust_CT,@Cust_DOBTYPE,@Cust_StateType,@Cust_AADHAR,@DefCust,@CMID,@Cust_Status)";

                        cmd = new SqlCommand(insert6, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Source", cmbCustSource.Text.Trim());
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_FName", txtFATHERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_AdmNo", txtAdmissionNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_School", txtSCHOOLNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Class", cmbClass.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Section", cmbSection.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Address", txtAddress.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Locality", cmbLocality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_State", cmbState.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_StateCode", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Country", cmbCountry.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PhoneNo", txtPhoneNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtMobileNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Route", txtSCHOOLNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtEmailId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtIdentifier.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_Gender", check);
                        cmd.Parameters.AddWithValue("@Marital_Status", cmbMS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                        cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));

                        cmd.Parameters.AddWithValue("@Cust_CreditRating", cmbCCRating.Text.Trim());
                        // Only this date's text is trimmed before parsing; the other pickers' text
                        // is parsed as it is.
                        cmd.Parameters.AddWithValue("@Cust_InfoDate", Convert.ToDateTime(dateTimePicker4.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Cust_LoyalityEffDate", Convert.ToDateTime(dateTimePicker5.Text));

                        cmd.Parameters.AddWithValue("@Cust_Credit", txtCCredit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_RateCard", cmbRCard.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Like", rtxtCustLike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Dislike", rtxtCustDislike.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_Type", cmbVType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Vehical_No", txtVNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Company", txtCompany.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Designation", txtDesignation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Profession", txtProfession.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Education", txtEducation.Text.Trim());
                        cmd.Parameters.AddWithValue("@FamilyMember", NDTFMembers.Value);
                        cmd.Parameters.AddWithValue("@LifeStyle", txtLifeStyle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Personality", txtPersonality.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_PANNo", txtPANNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Remark", txtRemarks.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Comment", rtxtComment.Text.Trim());
                        cmd.Parameters.AddWithValue("@Loyality_Code", cmbCategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Value", cardvalue);
                        cmd.Parameters.AddWithValue("@Point", cardpoint);
                        cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                        cmd.Parameters.AddWithValue("@Member_Type", cmbMemType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_GRT", cmbGRT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_CT", cmbCT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", dobtype);
                        cmd.Parameters.AddWithValue("@Cust_StateType", cmbStateType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_AADHAR", txtAADHARNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@DefCust", cmbDEFCUST.Text.Trim());
                        cmd.Parameters.AddWithValue("@CMID", suid);
                        cmd.Parameters.AddWithValue("@Cust_Status", "Active");

                        conv_photo();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // As in the update path, conv_photo runs just before the customer write
                        // and SETOPNBAL right after it.
                        SETOPNBAL();
                        // No delete comes before these inserts, because the discount rows are
                        // written straight after the new customer row. The per-row fallbacks match
                        // the update path.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            if (dataGridView2[0, i].Value != null && dataGridView2[0, i].Value.ToString() != string.Empty)
                                disc = dataGridView2.Rows[i].Cells[0].Value.ToString();
                            else
                                disc = "0";

                            string valid1, valid2;
                            if (string.IsNullOrEmpty(dateTimePicker6.Text))
                            {
                                valid1 = date;
                            }
                            else
                            {
                                valid1 = dateTimePicker6.Text;
                            }

                            if (string.IsNullOrEmpty(dateTimePicker7.Text))
                            {
                                valid2 = date;
                            }
                            else
                            {
                                valid2 = dateTimePicker7.Text;
                            }
                            if (dataGridView2[1, i].Value != null && dataGridView2[1, i].Value.ToString() != string.Empty)
                                gtaxcode = dataGridView2.Rows[i].Cells[1].Value.ToString();
                            else
                                gtaxcode = "NT";

                            string insert7 = "insert into APOS_Customer_Disc(Customer_Code,Group_Code,Discount,Discount_Valid,Valid_To,Active,TaxActive,TaxCode,Firm)values(@Customer_Code,@Group_Code,@Discount,@Discount_Valid,@Valid_To,@Active,@TaxActive,@TaxCode,@Firm)";

                            cmd = new SqlCommand(insert7, con);
                            cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Discount", disc);
                            cmd.Parameters.AddWithValue("@Discount_Valid", Convert.ToDateTime(valid1));
                            cmd.Parameters.AddWithValue("@Valid_To", Convert.ToDateTime(valid2));
                            cmd.Parameters.AddWithValue("@Active", custactdisc);
                            cmd.Parameters.AddWithValue("@TaxActive", custacttax);
                            cmd.Parameters.AddWithValue("@TaxCode", gtaxcode);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                        // For a new customer, every POS item and credit row pair is inserted
                        // directly without an existence lookup. An unticked item still gets rows,
                        // with Status false.
                        for (int i = 0; i < checkedListBox1.Items.Count; i++)
                        {
                            if (checkedListBox1.GetItemChecked(i))
                            {
                                checkpos = true;
                                str = (String)checkedListBox1.Items[i];
                            }
                            else
                            {
                                checkpos = false;
                                str = (String)checkedListBox1.Items[i];
                            }
                            for (int j = 0; j < dataGridView5.Rows.Count; j++)
                            {
                                if (dataGridView5[1, j].Value != null && dataGridView5[1, j].Value.ToString() != string.Empty)
                                    credit = dataGridView5.Rows[j].Cells[1].Value.ToString();
                                else
                                    credit = "0";
                                if (rbtnGrp.Checked)
                                    type = "Group";
                                if (rbtnCat.Checked)
                                    type = "Category";
                                string insert8 = "insert into APOS_Customer_Credit(Customer_Code,Type,Description,Credit_Limit,Status,POS_Code)values(@Customer_Code,@Type,@Description,@Credit_Limit,@Status,@POS_Code)";
                                cmd = new SqlCommand(insert8, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Description", dataGridView5.Rows[j].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Credit_Limit", credit);
                                cmd.Parameters.AddWithValue("@Status", checkpos);
                                cmd.Parameters.AddWithValue("@POS_Code", str);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        MessageBox.Show("Customer Record Saved Successfully");
                        // After a save, the discount grid is rebound to the distinct group codes
                        // from APOS_Group_Master. Column 2 is renamed and bound to GroupCode so
                        // the group column fills again. GETRESET is not called on this path.
                        string select12 = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(select12, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView2.Columns[2].Name = "GroupCode";
                        dataGridView2.Columns[2].DataPropertyName = "GroupCode";
                        dataGridView2.DataSource = dt;
                        // Puts the shared date string back into the valid-from picker for the next
                        // entry.
                        dateTimePicker6.Text = date;
                        GETCUSTSERIES();
                        cmbCustCode.Focus();
                    }
                    else
                    {
                        // Shown when the procedure returns anything other than Allow; tn is the
                        // customer count quoted in the message.
                        MessageBox.Show("You can't create more than " + tn + " Customer...For further please contact to administrator...https://vendor.example...");
                    }
                }
            }
            catch (SqlException exSQL)
            {
                // SQL errors and all other exceptions are shown with the same caption. The method
                // then returns normally, and nothing already written is undone.
                MessageBox.Show(exSQL.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reached on every exit from the try, including the early returns after an
                // identifier clash; the validation returns above the try never get here. Close on
                // an already closed SqlConnection does not throw.
                con.Close();
            }
        }
    }
}
