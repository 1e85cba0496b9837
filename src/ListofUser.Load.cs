/*
 * Fills a lookup grid when the ListofUser form opens, and the caption passed in through the set
 * field alone decides what it loads. First it reads two settings rows. One decides whether
 * customer lists get an extra identifier column. The other decides whether the grid starts
 * description-first or code-first. A chain of independent caption checks follows, and each
 * matching block writes a total into textBox2, fills a fresh table, maps the grid columns to that
 * table's fields and binds it. All queries share the form's con connection, which the finally
 * block closes on every path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs once when the form first loads, so the caption, radio-button labels, column
        /// mappings and bound table it sets up are what the user sees before typing a search. The
        /// set, pos, firm, session and dbtype fields must already hold their values when this runs,
        /// because the queries below read them and this method gives them no defaults.
        /// </summary>
        private void ListofUser_Load(object sender, EventArgs e)
        {
            // The caption selects the whole method: every later branch compares this.Text with
            // exact, case-sensitive string literals. A caption such as "Item code help" instead of
            // "Item Code Help" therefore matches no block, and the grid stays unbound apart from
            // the counts.
            this.Text = set;
            // Focus goes to the search box before any query runs, so typing still works if a query
            // throws and the catch blocks end the method early.
            this.ActiveControl = txtSearch;
            // One try covers both settings reads and every data block. The first failing query
            // jumps straight to a catch, so the blocks after it are skipped and the grid keeps
            // whatever was bound before the failure.
            try
            {

                // Hidden first; only the customer blocks that add the identifier column make it
                // visible again, so this option never appears for a list that has no such column.
                rbtnCustId.Visible = false;
                // Reads the on/off flag for identifier-based customer search. The value is later
                // compared with the exact text "True", so only a value whose ToString form is
                // exactly that turns the extra column on.
                string sqlSEARCHCUST = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise'";
                da = new SqlDataAdapter(sqlSEARCHCUST, con);
                dsSEARCHCUST = new DataSet();
                // Fill opens con itself when it is closed and closes it again afterwards. That is
                // why the adapter calls in this method need no explicit Open, unlike the
                // ExecuteScalar calls further down.
                da.Fill(dsSEARCHCUST, "APOS_Attributes");

                // An empty result is handled as a normal case. The else branch supplies a default
                // instead of reading Rows[0], which would throw on an empty table and abort the
                // whole load.
                if (dsSEARCHCUST.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // Only the first returned row is read; if the attribute is stored more than
                    // once, later rows are ignored.
                    searchcustid = dsSEARCHCUST.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // With no setting row, the identifier column stays off, exactly as if the flag
                    // held any value other than "True".
                    searchcustid = "False";
                }


                // The help-mode query has no filter or sort, so whichever row the server returns
                // first decides the grid's starting layout.
                string sqlHELP = "select User_Help from APOS_UserHelp ";
                da = new SqlDataAdapter(sqlHELP, con);
                dsHELP = new DataSet();
                // This is filled through the same adapter pattern as above, so it also needs no
                // manual Open on con.
                da.Fill(dsHELP, "APOS_UserHelp");

                if (dsHELP.Tables["APOS_UserHelp"].Rows.Count > 0)
                {
                    // usersrch holds the stored preference text, and only the exact value
                    // "Description" changes anything below.
                    usersrch = dsHELP.Tables["APOS_UserHelp"].Rows[0]["User_Help"].ToString();
                }
                else
                {
                    // Default used when the help table is empty. The method never tests for
                    // "Code", so this default just means that description mode is not forced.
                    usersrch = "Code";
                }

                // Forces description-first mode. For any other stored value, rbtnDesc keeps the
                // checked state it already had, so the half taken below also depends on that
                // initial state.
                if (usersrch == "Description")
                {
                    rbtnDesc.Checked = true;

                }

                // Splits the method into two mirrored halves. In this half, column 0 holds the
                // name, description or date and most queries sort by it; in the else half, column
                // 0 holds the code or number. The checks inside each half are separate ifs, not
                // else-ifs. A caption listed in more than one set therefore runs every matching
                // block in order, and the grid keeps the last binding.
                if (rbtnDesc.Checked == true)
                {
                    this.ActiveControl = txtSearch;
                    // Customer lookups for the booking, bill and ledger screens. None of these
                    // captions adds the identifier column, unlike the set checked next.
                    if (this.Text == "Order Booking" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text== "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.ActiveControl = txtSearch;
                        // Counts customers whose status is not "InActive". The list query passes
                        // the same value, so the total in textBox2 describes the same set of rows
                        // the grid will show unless the table changes between the two calls.
                        string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        con.Open();
                        // Convert.ToInt32 accepts the boxed integer that count(*) returns.
                        // ExecuteScalar needs con opened by hand, and closing it right after
                        // leaves it closed, so the following adapter Fill can manage it itself.
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        // The total is written before the list query runs, so a failing list query
                        // still leaves the count visible in textBox2.
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // First pass: column 0 maps to Cust_Code and column 1 to Cust_Name, bound
                        // to a table ordered by code.
                        string sqlcreate = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Assigning DataPropertyName before DataSource means the existing grid
                        // columns pick up the matching table fields when the table is bound.
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";

                        dgvHELP.DataSource = dt;
                        // This second query replaces both dt and the DataSource. What stays on
                        // screen is this name-ordered table, with Cust_Name in column 0 and
                        // Cust_Code in column 1. For example, customers C002 "Alpha" and C001
                        // "Zeta" show as Alpha first and Zeta second, although C001 has the lower
                        // code.
                        string sqlcreate1 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Name ";
                        da = new SqlDataAdapter(sqlcreate1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Headers are set only in this second pass, so the visible labels match
                        // the final name-then-code mapping.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";

                        // The grid ends up bound to the name-ordered table built just above.
                        dgvHELP.DataSource = dt;
                    }
                    // Customer lookups that may carry the extra identifier column, depending on
                    // the searchcustid value read at the top.
                    if (this.Text == "POS Billing" || this.Text == "Customer Profile" || this.Text == "Customer Book Profile" || this.Text == "Customer Code Help for AR Settlement")
                    {

                        // The test is against the exact text "True". A stored "true" or "1" takes
                        // the else branch and shows the plain two-column list.
                        if (searchcustid == "True")
                        {
                            // Adds a third grid column named Cust_ID at run time. Further down it
                            // is addressed by that name, not by index, so its position in the
                            // column collection does not matter in this branch.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            // Shows the Cust. ID search option together with the added column, so
                            // the option only appears when the grid holds identifier data.
                            rbtnCustId.Visible = true;
                            this.ActiveControl = txtSearch;
                            string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sqlcount, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            textBox2.Text = count.ToString();
                            txtSearch.Text.Trim();
                            // Cust_Identifier is selected only in this branch, which gives the
                            // Cust_ID column a field to bind to. Rows are sorted by customer name.
                            string sqlcreate = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(sqlcreate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // Maps the added column to Cust_Identifier before binding, so that
                            // column shows each customer's identifier next to the name and code.
                            dgvHELP.Columns["Cust_ID"].HeaderText = "Cust. ID.";
                            dgvHELP.Columns["Cust_ID"].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                        }
                        else
                        {
                            // Same customer list without the identifier: two columns, name first,
                            // ordered by Cust_Name.
                            this.ActiveControl = txtSearch;
                            string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sqlcount, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            textBox2.Text = count.ToString();
                            txtSearch.Text.Trim();
                            // This query selects name before code, and the column mappings below
                            // follow that order.
                            string sqlcreate = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(sqlcreate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                        }
                    }
                    // The party ledger lookup takes customers from settlement records rather than
                    // the customer master, so only customers with at least one settlement row
                    // appear.
                    if (this.Text == "PARTY LEDGER HELP")
                    {
                        this.ActiveControl = txtSearch;
                        // The count covers distinct codes, while the list below holds distinct
                        // name-code pairs. If code C1 appears with two different names, textBox2
                        // shows 1 but the grid shows 2 rows.
                        string sqlcount = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        // A direct (int) cast unboxes the scalar. This works because count returns
                        // an int; a bigint result would throw InvalidCastException and land in the
                        // general catch.
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Sorted by Cust_Name, and this block leaves the grid's selection as
                        // binding left it, because it does not call ClearSelection.
                        string sqlcreate = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(sqlcreate, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Item lookups limited to the current firm. distinct collapses rows whose
                    // description and code both repeat, so the grid can hold fewer rows than the
                    // firm-wide count in textBox2.
                    if (this.Text =="Item Code Help" || this.Text=="Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" ||this.Text == "Item Code Help Combo" || this.Text=="Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help for From Item Code(SR)" || this.Text == "Help for To Item Code(SR)" || this.Text=="BH Help for From Item Code" || this.Text == "BH Help for To Item Code" || this.Text=="CIH Help for Item Code" || this.Text == "CPGS Help for From Item Code" || this.Text == "CPGS Help for To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Bar Printing To Code" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text== "Item Help for Purchase Order" || this.Text== "Item Help for Purchase Entry" || this.Text == "Employee Help for Purchase Entry" || this.Text== "From Item Help for Stock Status" || this.Text== "To Item Help for Stock Status" || this.Text== "From Code Help for Quantity on Hand" || this.Text== "To Code Help for Quantity on Hand" || this.Text== "From Code Help for Stock Status" || this.Text== "To Code Help for Stock Status" || this.Text== "From Code Help for Stock Register" || this.Text== "To Code Help for Stock Register" || this.Text== "From Item Help for Item Quantity" || this.Text== "To Item Help for Item Quantity" || this.Text=="Help RI From Item Code" || this.Text=="Help RI To Item Code" || this.Text=="Help RI From Particular" || this.Text=="Help RI To Particular" || this.Text== "Help Purchase From Item Code" ||  this.Text== "Help Purchase To Item Code")
                    {
                        this.ActiveControl = txtSearch;
                        // Counts every item row of the firm with no Active filter, and the list
                        // query below applies no Active filter either.
                        string sqlcount = "select count(*) from APOS_Item_Master where Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Both queries use their own @Firm parameter, because the count command
                        // and the adapter's select command keep separate parameter collections.
                        string sqlcreate = "select distinct Description,Item_Code from APOS_Item_Master where Firm=@Firm order by Description";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;

                    }
                    // Item lookups used on the billing screens. The list is limited to active
                    // items of the current POS.
                    if (this.Text== "Code" || this.Text == "Item Code" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text== "From Item Help for Customer Wise Set Sale" || this.Text== "To Item Help for Customer Wise Set Sale")
                    {
                        this.ActiveControl = txtSearch;
                        // This count covers the whole item table, with no POS or Active filter,
                        // while the grid shows only active items for pos. For example, 500 items
                        // in the table, 120 of them active at this POS, put 500 in textBox2 and
                        // 120 rows in the grid.
                        string sqlcount = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Active is compared with the literal 'Y', so only rows holding exactly
                        // that value are listed.
                        string sqlcreate = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Description";
                        cmd = new SqlCommand(sqlcreate, con);
                        // The parameter is attached to the SqlCommand, and the adapter is built
                        // from that command, so Fill runs the command with pos already bound.
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;

                    }
                    // In description mode one block serves all three category captions, with
                    // category text in column 0.
                    if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help for Category Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // No filter on categories: every category row is listed, sorted by
                        // Item_Description.
                        string sqlcreate = "select Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }
                                      
                    // Settlement modes come from their master table, description first.
                    if (this.Text == "Help on Settlement Mode")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // The unfiltered count and unfiltered list read the same table, so
                        // textBox2 matches the number of rows shown.
                        string sqlcreate = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;

                        // Clearing the selection after binding leaves no row highlighted, so the
                        // user has to pick a row. Blocks that skip this call keep the grid's
                        // default current row.
                        dgvHELP.ClearSelection();
                    }

                    // Units of measure, with Description mapped to column 0 and UOM_Code to column
                    // 1.
                    if (this.Text == "Help on UOM Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "UOM_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Supplier lookups; the supplier name fills the column headed Description.
                    if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code on Item Master" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // The count and the list are both unfiltered, so textBox2 equals the
                        // number of suppliers shown.
                        string sqlcreate = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Day book reference lookup. It relabels the two radio buttons to Reference
                    // No. and Date to match the grid columns set below.
                    if (this.Text == "Help for Reference No")
                    {
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Date";

                        // Five filters apply: this POS, the day book type in dbtype, not
                        // "Cancelled", the current session and the firm. The same five values are
                        // added again to the adapter's command below, because the two commands
                        // keep separate parameter collections.
                        string sqlcount = "select count(*) from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Sorted by Date ascending, so the earliest entry of the session comes
                        // first.
                        string sqlcreate = "select Date,Reference_No from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                        // Focus moves to the search box at the end of this block, after the
                        // relabelling and binding.
                        this.ActiveControl = txtSearch;
                    }

                    // Employee lookups list every employee in this half; the code-first
                    // counterpart adds a Status filter.
                    if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text== "Received Help for Transfer Internal")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Employee_Name goes to the Description column and Employee_Id to the Code
                        // column.
                        string sqlcreate = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Id";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Transfer issue references for the location in pos, with Date in column 0 and
                    // the radio buttons relabelled to Reference No and Date.
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Transfer_Issue where Location=@Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // distinct merges rows that share both date and reference into one line,
                        // while the count above includes each such row, so textBox2 can exceed the
                        // number of rows shown.
                        string sqlcreate = "select distinct Date,Reference_No from APOS_Transfer_Issue where Location=@Location order by Date";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Transfer receipt references for the location in pos, laid out like the
                    // transfer issue block.
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Transfer_Receipt where Location=@Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // Sorted by Date and filtered on Location, with pos passed as the location
                        // value.
                        string sqlcreate = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Location order by Date";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Internal transfer references are filtered on From_Location, so only
                    // transfers sent from this location are listed.
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Transfer_Internal where From_Location=@From_Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The parameter name follows the column name From_Location, and the same
                        // pos value is used as in the count.
                        string sqlcreate = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@From_Location order by Date";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase entry references. The count reads APOS_PETotal, while the list
                    // reads APOS_PurchaseEntry with similar filters on location, type, status,
                    // session and firm.
                    if (this.Text == "Reference No Help for Purchase Entry" || this.Text == "Reference No Help for Purchase Entry Report")
                    {
                        this.ActiveControl = txtSearch;
                        // The type "PE" and the status "Cancelled" are passed as parameters, so
                        // only non-cancelled PE rows for this location, session and firm are
                        // counted.
                        string sqlcount = "select count(*) from APOS_PETotal where Location=@Location and PETType=@PETType and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PETType", "PE");
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // Builds a combined display value: Pur_EntryNo "12" and Supplier_Name
                        // "Supplier A" become "12,Supplier A". The result is aliased back to
                        // Pur_EntryNo, so the column mapping below binds to it, and the sort uses
                        // this combined text. Under SQL Server's default settings, a NULL on
                        // either side makes the combined value NULL.
                        string sqlcreate = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The header reads Purchase EntryNo., and the radio button above reads
                        // Pur. Entry No to match.
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Wastage references exclude rows whose WSTATUS equals the literal 'Canceled'.
                    // The comparison is exact text, so only rows carrying that spelling are left
                    // out.
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        this.ActiveControl = txtSearch;
                        // Only POS, session and firm go in as parameters; the status text is
                        // written into the SQL itself.
                        string sqlcount = "select count(*) from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string sqlcreate = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase order references for this location. No status or session filter
                    // applies, so every order for the location is listed.
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_PurchaseOrder where Location=@Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        string sqlcreate = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location order by Pur_OrderNo";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Return references; as with wastage, rows whose RISTATUS is the literal
                    // 'Canceled' are left out.
                    if (this.Text == "Reference No Help for Return")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // Reference_No is replaced by the reference joined with the supplier name:
                        // "R5" and "Supplier A" become "R5,Supplier A". The result keeps the name
                        // Reference_No, so the column mapped to that field shows the combined
                        // text.
                        string sqlcreate = "select distinct Date,Reference_No+','+Supplier_Name as Reference_No from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Bill lookups for the from/to ranges of several reports, showing
                    // non-cancelled bills of this POS, session and firm, with Date first.
                    if (this.Text == "From Bill for IU" || this.Text == "To Bill for IU" || this.Text == "From Bill for TSR" || this.Text == "To Bill for TSR" || this.Text == "From Bill for SRH" || this.Text == "To Bill for SRH")
                    {
                        this.ActiveControl = txtSearch;
                        // The status literal here is spelled 'Cancelled', and rows must match that
                        // text exactly to be left out.
                        string sqlcount = "select count(*) from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Bill No";
                        rbtnDesc.Text = "Date";
                        // Ordered by Date only, so bills on the same date come back in whatever
                        // order the server returns them.
                        string sqlcreate = "select  Date,Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Bill No.";
                        dgvHELP.Columns[1].DataPropertyName = "Bill_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                else
                {

                    // Code-first customer lookups. This caption set differs from the description
                    // half: the two bill-modify captions have their own block further down.
                    if (this.Text == "Order Booking" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Code-first order: column 0 is Cust_Code and rows sort by it. Headers are
                        // not set, so they keep the text the grid had when the form loaded.
                        string sqlcreate = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";

                        // A single binding here, unlike the two-pass description version.
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Code-first customer lookups that may show the identifier column.
                    if (this.Text == "Customer Profile" || this.Text == "Customer Book Profile" || this.Text== "POS Billing" || this.Text == "Customer Code Help for AR Settlement")
                    {
                        if (searchcustid == "True")
                        {
                            // Adds the Cust_ID column as in the description half. Here it is
                            // addressed as Columns[2], which is this new column only if the grid
                            // had exactly two columns before the Add.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            rbtnCustId.Visible = true;
                            this.ActiveControl = txtSearch;
                            string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sqlcount, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            textBox2.Text = count.ToString();
                            txtSearch.Text.Trim();
                            // Cust_Identifier is the third selected field, matching the third
                            // mapped column.
                            string sqlcreate = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                            da = new SqlDataAdapter(sqlcreate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            // Binds the third column to Cust_Identifier, a field the query selects
                            // only in this branch.
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            this.ActiveControl = txtSearch;
                            string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sqlcount, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int count = Convert.ToInt32(cmd.ExecuteScalar());
                            con.Close();
                            textBox2.Text = count.ToString();
                            txtSearch.Text.Trim();
                            // The plain two-column list, with code first and sorted by Cust_Code.
                            string sqlcreate = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                            da = new SqlDataAdapter(sqlcreate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Code-first party ledger list: distinct code-name pairs from the settlement
                    // rows, sorted by code. The count above again counts codes, not pairs.
                    if (this.Text== "PARTY LEDGER HELP")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement order By Cust_Code";
                        da = new SqlDataAdapter(sqlcreate, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                    }
                    // The bill modify and bill operation customer lookups get their own block in
                    // code mode, with the same InActive filter and code order as the first
                    // customer block.
                    if (this.Text == "Customer Code for Bill Modify" || this.Text== "Customer Code for Bill Operation")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        con.Open();
                        int count = Convert.ToInt32(cmd.ExecuteScalar());
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Item lookups across all firms, restricted to Active='Y' and sorted by
                    // Item_Code.
                    if (this.Text == "Help for Change Item Code" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text== "From Item Code Help For Sale/Purchase" || this.Text== "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text== "From Code Help for Item Wise Ledger" ||this.Text== "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text== "To Code Help for Stock Status on Date" || this.Text== "From Item Help for Item Quantity" || this.Text== "To Item Help for Item Quantity" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help RI From Particular" || this.Text == "Help RI To Particular" || this.Text== "Help Purchase From Item Code" || this.Text== "Help Purchase To Item Code")
                    {
                        this.ActiveControl = txtSearch;
                        // Counts the whole item table with no Active or firm filter, so this total
                        // can exceed the number of rows listed.
                        string sqlcount = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // distinct applies to the code-description pair, so a code stored with two
                        // descriptions gives two rows.
                        string sqlcreate = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code ";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    // Firm-limited active items sorted by code; the count above covers all of the
                    // firm's items, inactive ones included.
                    if (this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help for From Item Code(SR)" || this.Text == "Help for To Item Code(SR)" || this.Text == "BH Help for From Item Code" || this.Text == "BH Help for To Item Code" || this.Text == "CIH Help for Item Code" || this.Text == "CPGS Help for From Item Code" || this.Text == "CPGS Help for To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Bar Printing To Code" || this.Text == "Help for Transfer Internal" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text== "To Code Help for Stock Item")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Master where Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Active='Y' is literal text and @Firm is a parameter, so this query needs
                        // only the firm value.
                        string sqlcreate = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' and Firm=@Firm order by Item_Code";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // A further caption set runs the same firm-limited active-item query in a
                    // block of its own.
                    if (this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text== "Item Help for Purchase Order" || this.Text== "Item Help for Purchase Entry" || this.Text== "From Item Help for Stock Status" || this.Text=="To Item Help for Stock Status")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Master where Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' and Firm=@Firm order by Item_Code";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The combo item lookup lists active items of every firm and POS.
                    if (this.Text == "Item Code Help Combo")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Billing item lookups, code first, limited to active items for the POS in
                    // pos.
                    if (this.Text == "Item Code for Bill Modify" || this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code for Bill Refund" || this.Text== "From Item Help for Customer Wise Set Sale" || this.Text== "To Item Help for Customer Wise Set Sale")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // pos goes into the command's parameter collection, and the adapter built
                        // from that command uses it during Fill.
                        string sqlcreate = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' and POS_Code=@POS_Code order by Item_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Category lookup by code; the two category captions below load the same query
                    // in blocks of their own.
                    if (this.Text == "Category")
                    {

                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // A separate block for this caption; it loads the same category list sorted by
                    // Item_Code.
                    if(this.Text== "Help on Category Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // A third category caption, giving the same result as the two blocks above.
                    if(this.Text== "Help for Category Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Supplier lookups, code first. This set adds checklist and supplier-wise
                    // captions that the description half does not list, so those captions load
                    // data only when the grid opens code-first.
                    if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code on Item Master" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text== "Help on From Supplier Code" || this.Text== "Help on To Supplier Code" || this.Text=="Help on From Supplier Wise Code" || this.Text== "Help on To Supplier Wise Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Settlement modes sorted by Settlement_Code.
                    if (this.Text== "Help on Settlement Mode")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;

                        dgvHELP.ClearSelection();
                    }

                    // Units of measure sorted by UOM_Code.
                    if (this.Text == "Help on UOM Code")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        string sqlcreate = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Code-first day book references, with the same five filters as the
                    // description half.
                    if (this.Text == "Help for Reference No")
                    {
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Date";
                        
                        string sqlcount = "select count(*) from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // There is no order by here, so rows come back in whatever order the
                        // server produces, unlike the date-sorted description version.
                        string sqlcreate = "select Reference_No,Date from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Headers are written explicitly, so column 0 reads Reference No. whatever
                        // text the grid started with.
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                        this.ActiveControl = txtSearch;
                    }

                    // Employee lookups, code first.
                    if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text== "Received Help for Transfer Internal")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(sqlcount, con);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        // Only employees whose Status is exactly 'Active' are listed, while the
                        // count above covers every employee row.
                        string sqlcreate = "select Employee_Id,Employee_Name from AUTO_Employee where Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(sqlcreate, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Transfer issue references with Reference_No first. The radio buttons are
                    // relabelled and the column headers overwritten to match.
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Transfer_Issue where Location=@Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // No order by, so the server decides the row order.
                        string sqlcreate = "select distinct Reference_No,Date from APOS_Transfer_Issue where Location=@Location";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Transfer receipt references, laid out like the issue block above.
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Transfer_Receipt where Location=@Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string sqlcreate = "select distinct Reference_No,Date from APOS_Transfer_Receipt where Location=@Location";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }


                    // Internal transfers sent from this location, with the reference first.
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Transfer_Internal where From_Location=@From_Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        string sqlcreate = "select distinct Reference_No,Date from APOS_Transfer_Internal where From_Location=@From_Location";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase entry references, reference first, with the same PE type and
                    // cancelled filters as the description half.
                    if (this.Text == "Reference No Help for Purchase Entry" || this.Text== "Reference No Help for Purchase Entry Report")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_PETotal where Location=@Location and PETType=@PETType and Status<>@Status and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PETType", "PE");
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // The combined entry-plus-supplier text is aliased to Pur_EntryNo so that
                        // column 1 binds to it. No sort is applied.
                        string sqlcreate = "select distinct Reference_No,Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseEntry No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage references, reference first.
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // Sorted by Reference_No, whereas the description half sorts the same rows
                        // by Date.
                        string sqlcreate = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase orders for this location, reference first; column 1 gets a
                    // PurchaseOrder No header.
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_PurchaseOrder where Location=@Location";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        string sqlcreate = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location";
                        cmd = new SqlCommand(sqlcreate, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseOrder No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Returns, reference first; column 0 holds the reference joined with the
                    // supplier name.
                    if (this.Text == "Reference No Help for Return")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The combined value keeps the alias Reference_No, so the column mapped to
                        // Reference_No shows text such as "R5,Supplier A".
                        string sqlcreate = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Bill lookups, bill number first.
                    if (this.Text == "From Bill for IU" || this.Text == "To Bill for IU" || this.Text == "From Bill for TSR" || this.Text == "To Bill for TSR" || this.Text == "From Bill for SRH" || this.Text == "To Bill for SRH")
                    {
                        this.ActiveControl = txtSearch;
                        string sqlcount = "select count(*) from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sqlcount, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int count = (int)cmd.ExecuteScalar();
                        con.Close();
                        textBox2.Text = count.ToString();
                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Bill No";
                        rbtnDesc.Text = "Date";
                        // Sorting by length and then by value puts bill numbers that share a
                        // prefix in natural order: "B9", "B10", "B100" come out in that order,
                        // whereas a plain text sort gives "B10", "B100", "B9".
                        string sqlcreate = "select Bill_No,Date from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by len(Bill_No),Bill_No";
                        da = new SqlDataAdapter(sqlcreate, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Bill No.";
                        dgvHELP.Columns[0].DataPropertyName = "Bill_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
               
            }
            catch(SqlException ex)
            {
                // Database errors are caught first, and the two catches must stay in this order
                // because SqlException derives from Exception. Each catch shows the message under
                // its own caption and leaves the form open with whatever was bound so far.
                MessageBox.Show(ex.Message, "Error 1862", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch(Exception ex)
            {
                // Any other failure lands here and is reported the same way, for example an
                // InvalidCastException from an (int) cast or an ArgumentOutOfRangeException from a
                // grid column index that does not exist.
                MessageBox.Show(ex.Message, "Error 1866", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every path, including an exception thrown between Open and Close, so con
                // is not left open. Closing a SqlConnection that is already closed does nothing.
                con.Close();
            }
           
        }
       
    }
}
