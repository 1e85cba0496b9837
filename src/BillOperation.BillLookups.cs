/*
 * Looks up bills for three lists on this form: paid bills (cmbUPOS, cmbUBillNo, dgvUBS), pending
 * bills (cmbBPOS, cmbBBillNo, dgvBC) and cancelled bills (cmbUBPOS, cmbUBBillNo, dgvUBC). Choosing
 * a POS code works out a location and date, then fills the bill-number combo with that POS's
 * bills. Choosing a bill number fills the grid with its item lines and fills the boxes with its
 * total and any linked customer. All of these handlers share the form fields con, da, ds, dt,
 * date, defloc, assignloc, session and firm. Because of that, each bill-number handler depends on
 * the defloc value left behind by the POS handler that ran before it. The remaining handlers
 * confirm closing the form or block typing in boxes that only display values.
 */
using System;
using System.Windows;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Closes the form only when the user presses OK in the confirmation box. Cancel leaves the
        /// form and all of its fields as they were.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            DialogResult dlg = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dlg == DialogResult.OK)
            {
                Close();
            }
        }
        

        /// <summary>
        /// Rebuilds the paid-bill list for the POS code now chosen in cmbUPOS. The location and
        /// date are worked out first because the bill query filters on both. The detail controls
        /// are then cleared, so a bill from the previous POS is not shown beside the new list.
        /// </summary>
        private void cmbUPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The working date comes from the MDI parent's title text. The regex takes the
                // first run of digits/digits/digits, so a title containing "5/6/7" gives date =
                // "5/6/7", which Convert.ToDateTime later parses with the current culture. If the
                // title has no such run, m.Value is empty, Convert.ToDateTime throws
                // FormatException in the non-admin branch, and the handler ends in the general
                // catch.
                string name = MdiParent.Text;
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = rx.Match(name);
                date = m.Value;

                // If the firm has a default location row, its Location goes into assignloc. If no
                // row comes back, assignloc keeps whatever value it held before, so the fallback
                // below can reuse a location from an earlier call.
                String a = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // A location assigned to this specific POS code takes priority over the firm
                // default. The result, defloc, is what every bill query in this file filters on,
                // and the bill-number handlers reuse it without looking it up again.
                String aaa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(aaa, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // T and Admin users choose the day themselves through dateTimePicker2. Every other
                // user level is held to the date parsed from the parent window's title.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    // Only bills with Bill_Status 'Paid' for this POS, day, location, session and
                    // firm are listed, in Bill_No order.
                    String b = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(b, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker2.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);            
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    // Binding a DataSource makes the combo select its first row, so SelectedIndex
                    // is reset to -1 to leave no bill chosen until the user picks one. When there
                    // are no paid bills the binding is removed, so numbers from the previous POS
                    // do not stay in the list.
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
                    // Clearing the grid and the text boxes stops details of an earlier bill from
                    // showing next to the new list. When cmbUBillNo.Text actually changes, this
                    // assignment raises its TextChanged handler, which runs its lookups for an
                    // empty bill number.
                    dgvUBS.DataSource = null;
                    cmbUBillNo.Text = "";
                    txtNTotal.Text = "";
                    txtCCode.Text = "";
                    txtUCName.Text = "";
                    cmbComment.Text = "";
                }
                else
                {
                    // Same query as the admin branch, but the date is the string parsed from the
                    // parent title rather than the picker value.
                    String b = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(b, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);            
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
            catch (SqlException error)
            {
               error.ToString();
            }
            catch (Exception error)
            {
                error.ToString();
            }
            finally
            {
                // Fill opens and closes a closed connection by itself. This Close still makes sure
                // con ends up closed when the handler leaves, including after an exception.
                con.Close();
            }
        }


        /// <summary>
        /// Shows the paid bill whose number is in cmbUBillNo. Its item lines go into dgvUBS, the
        /// bill amount and settlement mode come from its header, and the customer comes from any
        /// linked row. The handler runs on every text change, so each intermediate text while
        /// typing is looked up as a bill number in its own right.
        /// </summary>
        private void cmbUBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The customer boxes are cleared first because the customer query below fills them
                // only when a row exists. Without this, a bill with no customer would keep the
                // previous bill's customer.
                txtCCode.Text = "";
                txtUCName.Text = "";
                cmbComment.Text = "";

                // Line rows are joined to their bill header on Bill_No, POS_Code and Session, so
                // every line row repeats the header's voucher and settlement columns. Location,
                // Firm and the 'Paid' status are tested on the line table only.
                String a = "select B.Item_Code,B.Item_Description,B.Quantity,B.MRP,B.Rate,B.NetAmount,BP.Voucher_No,BP.Sett_Type,BP.Sett_Date,BP.Billing_Time,B.Type from APOS_Billing as B Inner Join APOS_BillPrint as BP on B.Bill_No=BP.Bill_No and B.POS_Code=BP.POS_Code and B.Session=BP.Session where B.Bill_Status='Paid' and B.Bill_No=@Bill_No and B.POS_Code=@POS_Code and B.Location=@Location and B.Session=@Session and B.Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // With AutoGenerateColumns off, only the nine columns already at indexes 0 to 8
                // are shown, each bound by its DataPropertyName. Sett_Date and Billing_Time are
                // fetched but have no column, so they do not appear. A grid with fewer than nine
                // columns makes the indexer throw, and the handler ends in the general catch.
                dgvUBS.AutoGenerateColumns = false;

                dgvUBS.Columns[0].Name = "Item_Code";
                dgvUBS.Columns[0].DataPropertyName = "Item_Code";
                dgvUBS.Columns[1].Name = "Item_Description";
                dgvUBS.Columns[1].DataPropertyName = "Item_Description";
                dgvUBS.Columns[2].Name = "Quantity";
                dgvUBS.Columns[2].DataPropertyName = "Quantity";
                dgvUBS.Columns[3].Name = "MRP";
                dgvUBS.Columns[3].DataPropertyName = "MRP";
                dgvUBS.Columns[4].Name = "Rate";
                dgvUBS.Columns[4].DataPropertyName = "Rate";
                dgvUBS.Columns[5].Name = "NetAmount";
                dgvUBS.Columns[5].DataPropertyName = "NetAmount";
                dgvUBS.Columns[6].Name = "Voucher_No";
                dgvUBS.Columns[6].DataPropertyName = "Voucher_No";
                dgvUBS.Columns[7].Name = "Sett_Type";
                dgvUBS.Columns[7].DataPropertyName = "Sett_Type";
                dgvUBS.Columns[8].Name = "Type";
                dgvUBS.Columns[8].DataPropertyName = "Type";
                dgvUBS.DataSource = dt;
                dgvUBS.ClearSelection();

                // The bill header supplies the total shown in txtNTotal and the settlement mode
                // kept in custsett. If no header matches, both keep their earlier values, because
                // nothing here clears them.
                String b = "select Amount,Sett_Mode from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(b, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    txtNTotal.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    custsett = ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                }

                // Customer details exist only for bills that have a row in APOS_CustBill. When
                // there are several rows, only the first is used.
                String c = "Select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(c, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_CustBill");
                if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    txtCCode.Text = ds.Tables["APOS_CustBill"].Rows[0]["Cust_Code"].ToString();
                    txtUCName.Text = ds.Tables["APOS_CustBill"].Rows[0]["Cust_Name"].ToString();
                    cmbComment.Text = ds.Tables["APOS_CustBill"].Rows[0]["Comments"].ToString();
                }
            }
            catch (SqlException error)
            {
                MessageBox.Show(error.Message, "Error 3884", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error 3888", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rebuilds the pending-bill list in cmbBBillNo for the POS code in cmbBPOS, working out
        /// the date and location the same way as the paid-bill handler. It is wired to TextChanged
        /// rather than a selection event, so POS codes typed by hand trigger it as well.
        /// </summary>
        private void cmbBPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The title's first digits/digits/digits run becomes date. In this handler that
                // date is only parsed in the non-admin branch.
                string name = MdiParent.Text;
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = rx.Match(name);
                date = m.Value;

                String a = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // A POS-specific location overrides the firm default from assignloc.
                // cmbBBillNo_TextChanged then filters on the defloc value left here.
                String aaa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(aaa, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // T and Admin users see pending bills from every date, because this query has no
                // Date condition. Other users see only the pending bills for the title date.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    String b = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(b, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);            
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    // Binding selects the first bill by default, so SelectedIndex = -1 leaves
                    // nothing chosen. An empty result removes the binding instead.
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBBillNo.DisplayMember = "Bill_No";
                        cmbBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBBillNo.DataSource = null;
                    }
                    // Resets the grid, amount, bill number and customer boxes for the new POS.
                    // Changing cmbBBillNo.Text here raises its TextChanged handler for an empty
                    // bill number.
                    dgvBC.DataSource = null;
                    txtNAmt.Text = "";
                    cmbBBillNo.Text = "";
                    txtBCId.Text = "";
                    txtBCustName.Text = "";
                    txtComment.Text = "";
                }
                else
                {
                    // Non-admin users are limited to pending bills on the date parsed from the
                    // parent title.
                    String b = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(b, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);            
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBBillNo.DisplayMember = "Bill_No";
                        cmbBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBBillNo.DataSource = null;
                    }
                    dgvBC.DataSource = null;
                    txtNAmt.Text = "";
                    cmbBBillNo.Text = "";
                    txtBCId.Text = "";
                    txtBCustName.Text = "";
                    txtComment.Text = "";
                }
            }
            catch (SqlException error)
            {
                error.ToString();
            }
            catch (Exception error)
            {
                error.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows the pending bill whose number is in cmbBBillNo. Its lines, including discount and
        /// VAT percentages, go into dgvBC; the header fills the amount, typeset and custsett; any
        /// linked customer fills the boxes. Unlike the cancelled view, the line query has no
        /// Bill_Status condition, so it returns every line stored under this bill number for the
        /// POS, location, session and firm.
        /// </summary>
        private void cmbBBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that a bill without a customer row does not keep the previous
                // bill's customer.
                txtBCId.Text = "";
                txtBCustName.Text = "";
                txtComment.Text = "";

                String a = "select Item_Code,Item_Description,Quantity,MRP,Rate,NetAmount,Discount_Percentage,VAT_Percentage,Type from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Only the nine bound columns show. This layout puts Discount_Percentage and
                // VAT_Percentage at indexes 5 and 6 and NetAmount at 7, which differs from the
                // paid-bill grid.
                dgvBC.AutoGenerateColumns = false;

                dgvBC.Columns[0].Name = "Item_Code";
                dgvBC.Columns[0].DataPropertyName = "Item_Code";
                dgvBC.Columns[1].Name = "Item_Description";
                dgvBC.Columns[1].DataPropertyName = "Item_Description";
                dgvBC.Columns[2].Name = "Quantity";
                dgvBC.Columns[2].DataPropertyName = "Quantity";
                dgvBC.Columns[3].Name = "MRP";
                dgvBC.Columns[3].DataPropertyName = "MRP";
                dgvBC.Columns[4].Name = "Rate";
                dgvBC.Columns[4].DataPropertyName = "Rate";
                dgvBC.Columns[5].Name = "Discount_Percentage";
                dgvBC.Columns[5].DataPropertyName = "Discount_Percentage";
                dgvBC.Columns[6].Name = "VAT_Percentage";
                dgvBC.Columns[6].DataPropertyName = "VAT_Percentage";
                dgvBC.Columns[7].Name = "NetAmount";
                dgvBC.Columns[7].DataPropertyName = "NetAmount";
                dgvBC.Columns[8].Name = "Type";
                dgvBC.Columns[8].DataPropertyName = "Type";
                dgvBC.DataSource = dt;
                dgvBC.ClearSelection();

                // The header's Amount goes to txtNAmt, TypeSet to typeset and Sett_Mode to
                // custsett. When no header row matches, all three keep their earlier values.
                String b = "select Amount,Sett_Mode,TypeSet from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(b, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    txtNAmt.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    typeset = ds.Tables["APOS_BillPrint"].Rows[0]["TypeSet"].ToString();
                    custsett = ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                }

                // The customer result is held in its own field, dsCUST, rather than ds, and only
                // its first row fills the boxes.
                String c = "select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(c, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsCUST = new DataSet();
                da.Fill(dsCUST, "APOS_CustBill");
                if (dsCUST.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    txtBCId.Text = dsCUST.Tables["APOS_CustBill"].Rows[0]["Cust_Code"].ToString();
                    txtBCustName.Text = dsCUST.Tables["APOS_CustBill"].Rows[0]["Cust_Name"].ToString();
                    txtComment.Text = dsCUST.Tables["APOS_CustBill"].Rows[0]["Comments"].ToString();
                }
            }
            catch (SqlException error)
            {
                MessageBox.Show(error.Message.ToString(), "Error - 4067", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString(), "Error - 4071", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }


        }

  
        /// <summary>
        /// Rebuilds the cancelled-bill list in cmbUBBillNo for the POS code in cmbUBPOS. Unlike the
        /// paid and pending handlers, it clears the amount and customer boxes before querying
        /// rather than after.
        /// </summary>
        private void cmbUBPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = MdiParent.Text;
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = rx.Match(name);
                date = m.Value;

                String a = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                // Tables[0] is the same table as Tables["APOS_DefaultLocation"] because it is the
                // only table in the newly created DataSet.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // The POS-specific location wins when present; otherwise defloc falls back to
                // assignloc. cmbUBBillNo_TextChanged reads the defloc value left here.
                String aaa = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(aaa, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // Clearing cmbUBBillNo.Text before the new list is bound can raise its TextChanged
                // handler, which looks up an empty bill number.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    txtUBNAmt.Text = "";
                    cmbUBBillNo.Text = "";
                    txtUBCustId.Text = "";
                    txtUBCustName.Text = "";
                    cmbUBComments.Text = "";
                    // For T and Admin users the cancelled list covers every date, since there is
                    // no Date condition.
                    String b = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(b, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    // Binding selects the first row, so SelectedIndex = -1 leaves no bill chosen.
                    // With no cancelled bills the binding is removed.
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbUBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbUBBillNo.DisplayMember = "Bill_No";
                        cmbUBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbUBBillNo.DataSource = null;
                    }
                }
                else
                {
                    txtUBNAmt.Text = "";
                    cmbUBBillNo.Text = "";
                    txtUBCustId.Text = "";
                    txtUBCustName.Text = "";
                    cmbUBComments.Text = "";

                    // Other users are limited to cancelled bills on the date parsed from the
                    // parent title.
                    String b = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Cancelled' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(b, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbUBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbUBBillNo.DisplayMember = "Bill_No";
                        cmbUBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbUBBillNo.DataSource = null;
                    }
                }
            }
            catch (SqlException error)
            {
                error.ToString();
            }
            catch (Exception error)
            {
                error.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows the cancelled bill whose number is in cmbUBBillNo. Both the line query and the
        /// header query require Bill_Status 'Cancelled', so a number belonging to a bill in another
        /// status shows an empty grid and leaves txtUBNAmt, typeset and custsett unchanged. The
        /// customer query has no status condition.
        /// </summary>
        private void cmbUBBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first because the customer boxes are refilled only when APOS_CustBill
                // has a matching row.
                txtUBCustId.Text = "";
                txtUBCustName.Text = "";
                cmbUBComments.Text = "";

                String a = "select Item_Code,Item_Description,Quantity,MRP,Rate,NetAmount,Discount_Percentage,VAT_Percentage,Type from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Uses the same nine-column layout as the pending grid: percentages at indexes 5
                // and 6, NetAmount at 7, and Type at 8.
                dgvUBC.AutoGenerateColumns = false;

                dgvUBC.Columns[0].Name = "Item_Code";
                dgvUBC.Columns[0].DataPropertyName = "Item_Code";
                dgvUBC.Columns[1].Name = "Item_Description";
                dgvUBC.Columns[1].DataPropertyName = "Item_Description";
                dgvUBC.Columns[2].Name = "Quantity";
                dgvUBC.Columns[2].DataPropertyName = "Quantity";
                dgvUBC.Columns[3].Name = "MRP";
                dgvUBC.Columns[3].DataPropertyName = "MRP";
                dgvUBC.Columns[4].Name = "Rate";
                dgvUBC.Columns[4].DataPropertyName = "Rate";
                dgvUBC.Columns[5].Name = "Discount_Percentage";
                dgvUBC.Columns[5].DataPropertyName = "Discount_Percentage";
                dgvUBC.Columns[6].Name = "VAT_Percentage";
                dgvUBC.Columns[6].DataPropertyName = "VAT_Percentage";
                dgvUBC.Columns[7].Name = "NetAmount";
                dgvUBC.Columns[7].DataPropertyName = "NetAmount";
                dgvUBC.Columns[8].Name = "Type";
                dgvUBC.Columns[8].DataPropertyName = "Type";
                dgvUBC.DataSource = dt;
                dgvUBC.ClearSelection();

                // The header's Amount, TypeSet and Sett_Mode are copied only when a cancelled
                // header row exists for this bill.
                String b = "select Amount,Sett_Mode,TypeSet from APOS_BillPrint where Bill_No=@Bill_No and Bill_Status='Cancelled' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(b, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_BillPrint");
                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    txtUBNAmt.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    typeset = ds.Tables["APOS_BillPrint"].Rows[0]["TypeSet"].ToString();
                    custsett = ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                }

                // The customer row is kept in dsCUST, and only its first row fills the boxes.
                String d = "select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(d, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUBPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsCUST = new DataSet();
                da.Fill(dsCUST, "APOS_CustBill");
                if (dsCUST.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    txtUBCustId.Text = dsCUST.Tables["APOS_CustBill"].Rows[0]["Cust_Code"].ToString();
                    txtUBCustName.Text = dsCUST.Tables["APOS_CustBill"].Rows[0]["Cust_Name"].ToString();
                    cmbUBComments.Text = dsCUST.Tables["APOS_CustBill"].Rows[0]["Comments"].ToString();
                }

            }
            catch (SqlException error)
            {
                MessageBox.Show(error.Message.ToString(), "Error 4247", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString(), "Error 4251", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Typing in the comment box hides any tooltip shown on it. The key itself still goes
        /// through, because Handled is left false.
        /// </summary>
        private void cmbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbComment);
        }

        /// <summary>
        /// Typed characters in txtVoucher are dropped while no equals 1 and accepted otherwise.
        /// KeyPress covers character keys only, so keys such as Delete are not affected.
        /// </summary>
        private void txtVoucher_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (no == 1)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Hides any tooltip on the box and drops every typed character, so the box shows only what
        /// code puts into it.
        /// </summary>
        private void txtTSBAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTSBAmt);
            e.Handled = true;
        }

        /// <summary>
        /// Drops every typed character, so this box shows only values set by code.
        /// </summary>
        private void txtGrossPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Drops every typed character, so the customer-code combo cannot be typed into and only
        /// takes values set by code or chosen from its list.
        /// </summary>
        private void cmbCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Drops every typed character, so the name box shows only what code puts into it.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }


    }
}
