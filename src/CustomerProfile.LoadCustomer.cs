/*
 * When the customer code changes, this code looks the customer up in APOS_Customer and fills the
 * profile form's controls from the first matching row. It then loads that customer's bills,
 * payment totals, per-group discounts and credit limits, filtered by the form's session and firm
 * fields. If no row matches, the title list is reloaded with the default title, the summary labels
 * are blanked and GETRESET is called. All queries share the form's connection con, which is opened
 * by hand only around the reader checks and closed again in finally. The remaining handlers keep
 * dependent controls in step: marital status enables the spouse fields, the YES/NO checkboxes act
 * as a pair, and several combo boxes mark typed keys as handled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Zen.Barcode;
using System.Text.RegularExpressions;   

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Shared SQL text that each step overwrites before building its own adapter or command, so
        /// a query is always used right after it is assigned.
        /// </summary>
        string query;

        /// <summary>
        /// Runs on every text change, so each keystroke in the code box repeats the whole load. A
        /// partial code that matches no customer takes the else branch and resets the form, for
        /// example "C0" on the way to typing "C001". The trimmed text is the key in every query.
        /// </summary>
        private void cmbCustCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only row 0 of the result is read below, so if two rows share a Cust_Code, only
                // the first one returned is shown.
                query = "select Title,Cust_Name,Cust_FName,Cust_AdmNo,Cust_School,Cust_Class,Cust_Section,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_Like,Cust_Image,Cust_Dislike,Cust_PhoneNo,Cust_MobileNo,Cust_Route,Cust_EmailId,Cust_Identifier,Cust_AADHAR,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_CreditRating,Cust_Credit,Cust_RateCard,Vehical_Type,Vehical_No,Cust_Company,Cust_Designation,Cust_Profession,Cust_Education,LifeStyle,Personality,Cust_PANNo,Cust_Remark,Cust_DOB,Cust_SpouseDOB,Cust_MarriageDate,Member_Type,Point,Value,Cust_TINNO,Cust_LoyalityEffDate,Cust_InfoDate,Cust_GRT,Cust_CT,Cust_DOBTYPE,Cust_StateType,Cust_Comment,DefCust from APOS_Customer where Cust_Code=@Cust_Code";
                daCUSTDETAIL = new SqlDataAdapter(query, con);
                // The value is trimmed, so " C001 " looks up "C001". Every later query uses the
                // same trimmed text.
                daCUSTDETAIL.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                dsCUSTDETAIL = new DataSet();
                daCUSTDETAIL.Fill(dsCUSTDETAIL, "APOS_Customer");

                // Everything up to the matching else runs only when the customer exists; the else
                // branch resets the form instead.
                if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    // ToString on a DBNull column gives an empty string, so null text columns
                    // blank their controls rather than throwing.
                    cmbTitle.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    txtCName.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    txtFATHERNAME.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_FName"].ToString();
                    txtAdmissionNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_AdmNo"].ToString();
                    txtSCHOOLNAME.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_School"].ToString();
                    cmbClass.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Class"].ToString();
                    cmbSection.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Section"].ToString();
                    txtAddress.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    cmbLocality.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Locality"].ToString();
                    cmbCity.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    cmbState.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_State"].ToString();
                    txtSCode.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_StateCode"].ToString();
                    cmbCountry.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Country"].ToString();
                    txtPhoneNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PhoneNo"].ToString();
                    txtMobileNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    txtEmailId.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                    txtIdentifier.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    // Convert.ToDateTime on a DBNull value throws InvalidCastException, and a date
                    // outside the picker's MinDate/MaxDate also throws. Either lands in the
                    // general catch, and the controls after this point keep their previous values.
                    dateDOB.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_DOB"]);
                    dateSDOB.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SpouseDOB"]);
                    dateMARRIAGE.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_MarriageDate"]);
                    dateTimePicker4.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_InfoDate"]);
                    dateTimePicker5.Value = Convert.ToDateTime(dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_LoyalityEffDate"]);

                    // Cleared first, so a customer without an image does not keep the picture of
                    // the customer shown before.
                    picCUSTIMAGE.Image = null;
                    if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Image"] != DBNull.Value)
                    {
                        // The bytes are wrapped in a MemoryStream that is left open; GDI+ needs
                        // the source stream to stay alive for as long as the image is used.
                        photo_aray = (byte[])dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Image"];
                        MemoryStream ms = new MemoryStream(photo_aray);
                        picCUSTIMAGE.Image = System.Drawing.Image.FromStream(ms);
                    }
                    // Only the exact values "M" and "F" check a button. Any other value, including
                    // empty, leaves both radio buttons as they were for the previous customer.
                    String gender = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Gender"].ToString();
                    if (gender == "M")
                    {
                        rbtnM.Checked = true;
                    }
                    if (gender == "F")
                    {
                        rbtnF.Checked = true;
                    }
                    txtSpouseName.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_SpouseName"].ToString();
                    cmbCCRating.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_CreditRating"].ToString();
                    txtCCredit.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();
                    cmbRCard.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_RateCard"].ToString();
                    rtxtCustLike.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Like"].ToString();
                    rtxtCustDislike.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Dislike"].ToString();
                    cmbVType.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Vehical_Type"].ToString();
                    txtVNo.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Vehical_No"].ToString();
                    txtCompany.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Company"].ToString();
                    txtDesignation.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Designation"].ToString();
                    txtProfession.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Profession"].ToString();
                    txtEducation.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Education"].ToString();
                    txtLifeStyle.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["LifeStyle"].ToString();
                    txtPersonality.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Personality"].ToString();
                    txtPANNO.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PANNo"].ToString();
                    txtRemarks.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Remark"].ToString();
                    cmbMemType.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                    txtValue.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                    txtPoint.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                    // oldpoint keeps the point balance as loaded, trimmed, in a field that
                    // outlives this method.
                    oldpoint = txtPoint.Text.Trim();
                    txtTIN.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    txtAADHARNO.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_AADHAR"].ToString();
                    cmbGRT.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_GRT"].ToString();
                    cmbCT.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_CT"].ToString();
                    cmbMS.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Marital_Status"].ToString();

                    // The comparison is exact and case-sensitive: only "YES" checks checkYES, and
                    // anything else, including null or "yes", checks checkNO. Setting either box
                    // fires its CheckedChanged handler, which unchecks the other box and sets
                    // dateDOB.Enabled.
                    if (dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_DOBTYPE"].ToString().Equals("YES"))
                    {
                        checkYES.Checked = true;
                    }
                    else
                    {
                        checkNO.Checked = true;
                    }

                    cmbStateType.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_StateType"].ToString();
                    rtxtComment.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Comment"].ToString();
                    cmbDEFCUST.Text = dsCUSTDETAIL.Tables["APOS_Customer"].Rows[0]["DefCust"].ToString();
                    // Called after all header fields are filled and before the bill queries run.
                    OPNBALBIND();
                    // The inner join leaves out bills that have no APOS_BillPrint row. Cancelled
                    // bills are kept here, unlike in the totals query further down.
                    query = "select C.Bill_No,BP.Date,BP.Amount,BP.Point,BP.Point_Discount,BP.Bill_Status from APOS_CustBill as C Inner Join APOS_BillPrint as BP on C.Bill_No=BP.Bill_No where C.Cust_Code=@Cust_Code and C.Session=@Session and C.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // With AutoGenerateColumns off, the grid's existing columns are mapped by
                    // index to result columns. The grid must already have at least six columns, or
                    // the indexer throws.
                    dataGridView4.AutoGenerateColumns = false;
                    dataGridView4.Columns[0].Name = "Date";
                    dataGridView4.Columns[0].DataPropertyName = "Date";
                    dataGridView4.Columns[1].Name = "Bill_No";
                    dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                    dataGridView4.Columns[2].Name = "Amount";
                    dataGridView4.Columns[2].DataPropertyName = "Amount";
                    dataGridView4.Columns[3].Name = "Point";
                    dataGridView4.Columns[3].DataPropertyName = "Point";
                    dataGridView4.Columns[4].Name = "Point_Discount";
                    dataGridView4.Columns[4].DataPropertyName = "Point_Discount";
                    dataGridView4.Columns[5].Name = "Bill_Status";
                    dataGridView4.Columns[5].DataPropertyName = "Bill_Status";
                    dataGridView4.DataSource = dt;
                    dataGridView4.ClearSelection();

                    // Reads APOS_CustBill alone, so the list can include bill numbers that have no
                    // print row and are therefore missing from the grid above.
                    query = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_CustBill");

                    // An empty result sets DataSource to null rather than binding an empty table,
                    // so the list shows nothing from the previous customer.
                    if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                    {
                        listBill.DataSource = ds.Tables["APOS_CustBill"];
                        listBill.ValueMember = "Bill_No";
                        listBill.DisplayMember = "Bill_No";
                    }
                    else
                    {
                        listBill.DataSource = null;
                    }

                    #region
                    // totalCRAmt and totalCCRAmt start at zero. The other totals get their values
                    // from the aggregate query before they are read.
                    double totalCRAmt = 0, totalCCRAmt = 0, totalCashAmt, totalCredit, totalCheque, totalTransferAmt;
                    String Custcode = "";
                    String LatestDate = "";
                    // The outer branch already found this customer, so row 0 exists unless the
                    // record is removed between the two reads. In that case Rows[0] throws and the
                    // general catch handles it.
                    query = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Customer");
                    label40.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Credit"].ToString();

                    // The inner ISNULL treats a null payment column as 0, and the outer ISNULL
                    // turns a sum over no rows into 0. As a result the query returns one row of
                    // numbers even for a customer with no bills. Cancelled bills are excluded.
                    query = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cash),0)),0) as TotalCash,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Credit_Card),0)),0) as TotalCreditCard,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cust_Credit),0)),0) as TotalCustCredit,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Cheque),0)),0) as TotalCheque,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),Transfer_Amt),0)),0) as TotalTransferAmt  from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtBT = new DataTable();
                    da.Fill(dtBT);
                    // Custcode holds the cash total as text here, not a customer code.
                    Custcode = dtBT.Rows[0]["TotalCash"].ToString();
                    totalCredit = Convert.ToDouble(dtBT.Rows[0]["TotalCreditCard"].ToString());
                    String Totalcustcredit = dtBT.Rows[0]["TotalCustCredit"].ToString();
                    totalCheque = Convert.ToDouble(dtBT.Rows[0]["TotalCheque"].ToString());
                    totalTransferAmt = Convert.ToDouble(dtBT.Rows[0]["TotalTransferAmt"].ToString());
                    totalCCRAmt = Convert.ToDouble(Custcode) + Convert.ToDouble(totalCredit) + Convert.ToDouble(totalCheque) + Convert.ToDouble(totalTransferAmt);
                    totalCRAmt = Convert.ToDouble(Totalcustcredit);

                    // Finds the newest uncancelled bill date. LatestDate stays empty when no such
                    // bill exists.
                    query = "select top(1) Date from APOS_BillPrint where Cust_Code=@Cust_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by Date desc";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dslbdr = new DataSet();
                    da.Fill(dslbdr, "APOS_BillPrint");
                    if (dslbdr.Tables[0].Rows.Count > 0)
                    {
                        LatestDate = dslbdr.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                    }

                    // Both totals are shown with two decimals, so 175 becomes "175.00". label45
                    // and label48 are set to "0.00" here, but to a single space in the no-match
                    // branch.
                    label6.Text = (totalCCRAmt).ToString("0.00");
                    label44.Text = (totalCRAmt).ToString("0.00");
                    label45.Text = "0.00";
                    label48.Text = "0.00";
                    #endregion
                    // ExecuteReader needs an open connection, while the adapter Fill calls open
                    // and close a closed connection themselves. HasRows is copied into yes before
                    // Close, because the reader cannot be used after that.
                    con.Open();
                    query = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    readerdisc = cmd.ExecuteReader();
                    bool yes = readerdisc != null && readerdisc.HasRows;
                    con.Close();
                    // Decides between loading stored discounts and blanking the discount grid.
                    if (yes)
                    {
                        // Rows are distinct on the validity dates and flags, but only row 0 sets
                        // the pickers and checkboxes. Only the exact string "Y" counts as checked.
                        query = "select distinct Discount_Valid,Valid_To,Active,TaxActive from APOS_Customer_Disc where Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        dsCUSTACT = new DataSet();
                        da.Fill(dsCUSTACT, "APOS_Customer_Disc");
                        if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                        {
                            dateTimePicker6.Value = Convert.ToDateTime(dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Discount_Valid"]);
                            dateTimePicker7.Value = Convert.ToDateTime(dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Valid_To"]);
                            if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["Active"].ToString().Equals("Y"))
                            {
                                chkACTIVEDISC.Checked = true;
                            }
                            else
                            {
                                chkACTIVEDISC.Checked = false;
                            }
                            if (dsCUSTACT.Tables["APOS_Customer_Disc"].Rows[0]["TaxActive"].ToString().Equals("Y"))
                            {
                                chkTAXACTIVE.Checked = true;
                            }
                            else
                            {
                                chkTAXACTIVE.Checked = false;
                            }
                        }
                        // Runs one query per discount grid row, using the group code in Cells[2]
                        // as the key. A match writes the discount into Cells[0] and the tax code
                        // into Cells[1]. A group with no row gets a blank discount and "NT".
                        for (int cnt = 0; cnt < dataGridView2.Rows.Count; cnt++)
                        {
                            query = "select Discount,TaxCode from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[cnt].Cells[2].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            dsDISC = new DataSet();
                            da.Fill(dsDISC, "APOS_Customer_Disc");
                            if (dsDISC.Tables["APOS_Customer_Disc"].Rows.Count > 0)
                            {
                                discount = dsDISC.Tables["APOS_Customer_Disc"].Rows[0]["Discount"].ToString();
                                dataGridView2.Rows[cnt].Cells[0].Value = discount;
                                dataGridView2.Rows[cnt].Cells[1].Value = dsDISC.Tables["APOS_Customer_Disc"].Rows[0]["TaxCode"].ToString();
                            }
                            else
                            {
                                dataGridView2.Rows[cnt].Cells[0].Value = "";
                                dataGridView2.Rows[cnt].Cells[1].Value = "NT";
                            }
                        }
                    }
                    else
                    {
                        // With no discount rows at all, the discount cells are blanked. Tax
                        // code cells get the default "NT".
                        for (int cnt = 0; cnt < dataGridView2.Rows.Count; cnt++)
                        {
                            dataGridView2.Rows[cnt].Cells[0].Value = "";
                            dataGridView2.Rows[cnt].Cells[1].Value = "NT";
                        }
                        // Unchecks both flags, so a customer with no discount record does not
                        // inherit the previous customer's settings.
                        chkTAXACTIVE.Checked = false;
                        chkACTIVEDISC.Checked = false;
                    }

                    #region Credit
                    // rbtnCUSTM is checked first. If rbtnGrp still reads as checked after that,
                    // the grid is bound to group codes before the customer's credit type is known.
                    rbtnCUSTM.Checked = true;
                    if (rbtnGrp.Checked)
                    {
                        query = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }

                    // Uses the same open, read HasRows, close pattern as the discount check above.
                    // check decides whether stored credit settings are loaded or the Group default
                    // is applied.
                    con.Open();
                    bool check = false;
                    String query1 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    readerType = cmd.ExecuteReader();
                    check = readerType != null && readerType.HasRows;
                    con.Close();
                    if (check)
                    {
                        query = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        dsTYPE = new DataSet();
                        da.Fill(dsTYPE, "APOS_Customer_Credit");

                        if (dsTYPE.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                        {
                            // Only row 0's Type is used. "Group" and any value other than
                            // "Category", including empty, select the group view.
                            credittype = dsTYPE.Tables["APOS_Customer_Credit"].Rows[0]["Type"].ToString();

                            if (credittype == "Group")
                            {
                                rbtnGrp.Checked = true;
                            }
                            else if (credittype == "Category")
                            {
                                rbtnCat.Checked = true;
                            }
                            else
                            {
                                rbtnGrp.Checked = true;
                            }

                            // Binds the credit grid to group codes under the header "Group".
                            // Column 0 is renamed "Code", which is the same name the category view
                            // uses.
                            if (rbtnGrp.Checked)
                            {
                                query = "select distinct GroupCode from APOS_Group_Master";
                                da = new SqlDataAdapter(query, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Group";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();

                                // Repeats the existence check already made for check, now into
                                // yes1.
                                con.Open();
                                query1 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(query1, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                readerCredit = cmd.ExecuteReader();
                                bool yes1 = readerCredit != null && readerCredit.HasRows;
                                con.Close();
                                if (yes1)
                                {
                                    // Runs one credit-limit query per group row. A group with no
                                    // row gets a blank limit. POS_Code is selected but only
                                    // Credit_Limit is read.
                                    for (int cnt = 0; cnt < dataGridView5.Rows.Count; cnt++)
                                    {
                                        query = "select Credit_Limit,POS_Code from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group'";
                                        da = new SqlDataAdapter(query, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[cnt].Cells[0].FormattedValue.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        dsCUSTCR = new DataSet();
                                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                        {
                                            credit = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Credit_Limit"].ToString();
                                            dataGridView5.Rows[cnt].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[cnt].Cells[1].Value = "";
                                        }

                                        // The inner loop does not use cnt, so each outer pass sets
                                        // the same check states, running one query per POS item
                                        // for each group row. The cast requires every item to be a
                                        // string, or it throws.
                                        for (int u = 0; u < checkedListBox1.Items.Count; u++)
                                        {
                                            str = (string)checkedListBox1.Items[u];
                                            // POS status is looked up by customer, POS code and
                                            // Type 'Group'. The exact string "True" checks the item and
                                            // any other value unchecks it. Items with no matching
                                            // row keep their current state.
                                            query = "select Status from APOS_Customer_Credit where POS_Code=@POS_Code and Customer_Code=@Customer_Code and Type='Group'";
                                            da = new SqlDataAdapter(query, con);
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", str);
                                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                            dsAPOS = new DataSet();
                                            da.Fill(dsAPOS, "APOS_Customer_Credit");
                                            if (dsAPOS.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                            {
                                                chkactive = dsAPOS.Tables["APOS_Customer_Credit"].Rows[0]["Status"].ToString();
                                                if (chkactive == "True")
                                                {
                                                    checkedListBox1.SetItemCheckState(u, CheckState.Checked);
                                                }
                                                else
                                                {
                                                    checkedListBox1.SetItemCheckState(u, CheckState.Unchecked);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no credit record, every limit cell is blanked and every
                                    // POS item is unchecked.
                                    for (int cnt = 0; cnt < dataGridView5.Rows.Count; cnt++)
                                    {
                                        dataGridView5.Rows[cnt].Cells[1].Value = "";
                                    }
                                    for (int u = 0; u < checkedListBox1.Items.Count; u++)
                                    {
                                        checkedListBox1.SetItemCheckState(u, CheckState.Unchecked);
                                    }
                                }
                            }
                            // A separate if, not else-if, that binds the grid to item categories.
                            // Column 0 is named "Code" with the header "Category".
                            if (rbtnCat.Checked)
                            {
                                query = "select distinct Item_Description from APOS_Item_Category_Master";
                                da = new SqlDataAdapter(query, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Category";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();

                                con.Open();
                                query1 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code ";
                                cmd = new SqlCommand(query1, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                readerCredit = cmd.ExecuteReader();
                                bool yes1 = readerCredit != null && readerCredit.HasRows;
                                con.Close();
                                if (yes1)
                                {
                                    for (int cnt = 0; cnt < dataGridView5.Rows.Count; cnt++)
                                    {
                                        // Category limits are matched on Description with Type
                                        // 'Category'. POS item states are not touched in this
                                        // view.
                                        query = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category'";
                                        da = new SqlDataAdapter(query, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[cnt].Cells[0].FormattedValue.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        dsCUSTCR = new DataSet();
                                        da.Fill(dsCUSTCR, "APOS_Customer_Credit");
                                        if (dsCUSTCR.Tables["APOS_Customer_Credit"].Rows.Count > 0)
                                        {
                                            credit = dsCUSTCR.Tables["APOS_Customer_Credit"].Rows[0]["Credit_Limit"].ToString();
                                            dataGridView5.Rows[cnt].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[cnt].Cells[1].Value = "";
                                        }
                                    }
                                }
                                else
                                {
                                    for (int cnt = 0; cnt < dataGridView5.Rows.Count; cnt++)
                                    {
                                        dataGridView5.Rows[cnt].Cells[1].Value = "";
                                    }
                                }
                            }
                        }
                    }
                    // No credit record: the view defaults to Group and column 0 is named
                    // "GroupCode", unlike the "Code" name used when a record exists.
                    if (!check)
                    {
                        rbtnGrp.Checked = true;

                        query = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                    #endregion
                }
                else
                {
                    // No customer matches the code: the title combo is rebound to all titles.
                    // SelectedIndex -1 leaves it empty until the default title is applied.
                    query = "select Title from APOS_Title";
                    da = new SqlDataAdapter(query, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Title");
                    if (ds.Tables["APOS_Title"].Rows.Count > 0)
                    {
                        cmbTitle.DataSource = ds.Tables["APOS_Title"];
                        cmbTitle.ValueMember = "Title";
                        cmbTitle.SelectedIndex = -1;
                    }
                    // Only the first APOS_DefaultTitle row is used. With no row, the title stays
                    // unselected.
                    query = "select Default_Title from APOS_DefaultTitle";
                    da = new SqlDataAdapter(query, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_DefaultTitle");
                    if (ds.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                    {
                        cmbTitle.Text = ds.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                    }

                    // Here the summary labels are set to a single space, not "0.00" as in the
                    // matched branch.
                    listBill.Text = "";
                    label6.Text = " ";
                    label44.Text = " ";
                    label45.Text = " ";
                    label48.Text = " ";

                    // GETRESET runs last, after the title and labels are set.
                    GETRESET();
                }
            }
            catch (SqlException ex)
            {
                // SqlException derives from Exception, so it must be caught first. The two
                // captions tell database errors apart from all other errors.
                MessageBox.Show(ex.Message.ToString(), "Error 4090", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error 4094", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure. Calling Close on an already closed
                // SqlConnection does not throw, so it is harmless after the explicit closes above.
                con.Close();
            }
        }

        private void txtSMob_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only the exact text "Married" enables the spouse name, spouse birth date and marriage
        /// date. Any other text, including empty, disables them without clearing their values.
        /// </summary>
        private void cmbMS_TextChanged(object sender, EventArgs e)
        {
            if (cmbMS.Text.Equals("Married"))
            {
                txtSpouseName.Enabled = true;
                dateSDOB.Enabled = true;
                dateMARRIAGE.Enabled = true;
            }
            else
            {
                txtSpouseName.Enabled = false;
                dateSDOB.Enabled = false;
                dateMARRIAGE.Enabled = false;
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so characters typed into this combo are not
        /// entered.
        /// </summary>
        private void cnbGRT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Marks Back and Delete as handled, alongside the KeyPress handler that discards typed
        /// characters.
        /// </summary>
        private void cnbGRT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Back/Delete handling as cnbGRT, applied to cmbCT.
        /// </summary>
        private void cmbCT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every typed character in cmbCT as handled, matching cnbGRT_KeyPress.
        /// </summary>
        private void cmbCT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Checking YES enables the birth date and unchecks NO, which fires checkNO_CheckedChanged
        /// with Checked false, so that handler does nothing. Unchecking YES directly leaves NO
        /// alone, so both boxes can end up unchecked.
        /// </summary>
        private void checkYES_CheckedChanged(object sender, EventArgs e)
        {
            if (checkYES.Checked)
            {
                dateDOB.Enabled = true;
                checkNO.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the YES handler: checking NO disables dateDOB and unchecks YES. Unchecking NO
        /// alone leaves dateDOB as it was.
        /// </summary>
        private void checkNO_CheckedChanged(object sender, EventArgs e)
        {
            if (checkNO.Checked)
            {
                dateDOB.Enabled = false;
                checkYES.Checked = false;
            }
        }

        /// <summary>
        /// Marks every typed character in cmbPOS as handled, following the cnbGRT and cmbCT
        /// pattern.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Marks Delete and Back as handled for cmbPOS, in step with its KeyPress handler.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
    }
}
