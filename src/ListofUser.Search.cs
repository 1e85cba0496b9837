/*
 * Refreshes the lookup grid dgvHELP each time the search box changes, picking a table and query
 * from the form's window title and from the checked radio button. The form's Text acts as a mode
 * key: each if-block lists the titles it serves, and no title appears in two lists, so at most one
 * block runs per keystroke and an unlisted title leaves the grid as it was. Inside a block,
 * rbtnCode searches the code or reference column, rbtnDesc searches the name, description, number
 * or date column, and the last branch repeats the code search. Each query binds the trimmed search
 * text as a LIKE pattern, fills a new DataTable into the shared dt through the shared da, binds it
 * to the grid and clears the selection. The filter values pos, firm, session, dbtype and
 * searchcustid are read from the rest of the partial class and must already hold values before the
 * user types.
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
        /// Handles every change to txtSearch, so each typed or deleted character runs one query and
        /// rebuilds the grid. The result depends on three inputs read at call time: this.Text picks
        /// the table, the radio buttons pick the searched column, and the shared filter fields
        /// narrow the rows. Nothing is returned; the only outputs are the new dt, the adapter left
        /// in da (and cmd in some blocks), and the grid's new DataSource.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Every branch assigns dgvHELP.DataSource only after Fill returns. When a query
            // throws, control jumps to the catch blocks below and the grid keeps the rows from the
            // previous keystroke, even though dt may already point at a new, empty table.
            try
            {
                // Customer lookups used by several screens. This block shows code and name only,
                // with no identifier column, and hides customers whose Cust_Status is InActive.
                if (this.Text == "Order Booking" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // The code search is also what the last branch runs, so the code search
                    // applies when neither radio button is checked.
                    if (rbtnCode.Checked == true)
                    {
                        // Cust_Status<>@Cust_Status drops InActive customers. By SQL comparison
                        // rules it also drops rows whose Cust_Status is NULL, because NULL <>
                        // 'InActive' is not true. Those customers never appear in any customer
                        // branch of this handler.
                        string str = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like @Search and Cust_Status<>@Cust_Status Order By Cust_Code";
                        // A new adapter is built on the shared connection con for every keystroke.
                        // The previous adapter in da is simply replaced, so parameters never carry
                        // over from one search to the next.
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        // The search text is trimmed and wrapped in % on both sides, giving a
                        // contains-match. For example, typing " 12 " binds "%12%", which matches
                        // codes such as C120 or 0012. An empty box binds "%%", which matches every
                        // non-NULL value and lists the whole table. A typed % or _ keeps its LIKE
                        // wildcard meaning.
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        // Fill opens con if it is closed and returns it to its earlier state
                        // afterwards. For that reason none of the branches open or close the
                        // connection themselves.
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        // Clearing the selection stops the grid from auto-selecting the first row
                        // after rebinding. Without it, a stale first row could look chosen while
                        // the list is still being narrowed.
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // In name mode the searched column Cust_Name comes first, so the grid's
                        // first column switches between code and name as the radio choice changes.
                        // The rows are also sorted by name instead of code.
                        string str = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like @Search and Cust_Status<>@Cust_Status Order By Cust_Name";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback when neither radio button is checked. It runs the same code
                        // search as the rbtnCode branch.
                        string str = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like @Search and Cust_Status<>@Cust_Status Order By Cust_Code";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }


                // Customer lookups for billing and profile screens. These can also search by
                // Cust_Identifier, but only when searchcustid holds the string "True". Otherwise
                // the block behaves like the customer block above.
                if (this.Text == "POS Billing" || this.Text == "Customer Profile" || this.Text == "Customer Book Profile" || this.Text == "Customer Code Help for AR Settlement")
                {
                    // This is an exact, case-sensitive string comparison. "true", "TRUE" or a null
                    // searchcustid all take the else path and hide the identifier column.
                    if (searchcustid == "True")
                    {
                        if (rbtnCode.Checked == true)
                        {
                            // Same filter as the plain code search, but Cust_Identifier is added
                            // as a third column, so the grid shows three columns in this mode.
                            string str = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like @Search and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnDesc.Checked == true)
                        {
                            // Name search that keeps the identifier as the third column. Name
                            // comes first, then code.
                            string str = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Name like @Search and Cust_Status<>@Cust_Status Order By Cust_Name";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnCustId.Checked == true)
                        {
                            // Cust_Identifier leads the column list and drives both the LIKE match
                            // and the sort. Customers whose identifier is NULL never match, not
                            // even with an empty search box.
                            string str = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Identifier like @Search and Cust_Status<>@Cust_Status Order By Cust_Identifier";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Fallback when no radio button is checked while identifiers are
                            // enabled. It repeats the three-column code search.
                            string str = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like @Search and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    else
                    {
                        // Without identifier support, the queries match the first customer block:
                        // two columns and InActive excluded.
                        if (rbtnCode.Checked == true)
                        {
                            string str = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like @Search and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnDesc.Checked == true)
                        {
                            // Name search without the identifier column. The rows are sorted by
                            // Cust_Name.
                            string str = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like @Search and Cust_Status<>@Cust_Status Order By Cust_Name";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Fallback for the non-identifier case. It runs the code search.
                            string str = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like @Search and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(str, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }

                }

                // Party ledger help reads customers from APOS_AR_CustSettlement rather than the
                // customer master. There is no status filter here, so customers appear whenever
                // they have rows in that table, whatever their Cust_Status.
                if (this.Text == "PARTY LEDGER HELP")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // DISTINCT collapses the repeated rows a customer has in the settlement
                        // table, so each code/name pair is listed once. If one code was stored
                        // with two different names, it appears once for each name.
                        string str = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like @Search Order By Cust_Code";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Name search over the settlement table. DISTINCT still applies to the
                        // name/code pair.
                        string str = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement where Cust_Name like @Search Order By Cust_Name";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the distinct code search.
                        string str = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like @Search Order By Cust_Code";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }



                // Item lookups for many stock, purchase, transfer and report screens. All of them
                // share the same firm-scoped search on APOS_Item_Master, with no POS or Active
                // filter.
                if (this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Item Code Help Combo" || this.Text == "Help for Change Item Code" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help for From Item Code(SR)" || this.Text == "Help for To Item Code(SR)" || this.Text == "BH Help for From Item Code" || this.Text == "BH Help for To Item Code" || this.Text == "CIH Help for Item Code" || this.Text == "CPGS Help for From Item Code" || this.Text == "CPGS Help for To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Bar Printing To Code" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Status" || this.Text == "To Code Help for Stock Status" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help RI From Particular" || this.Text == "Help RI To Particular" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Items are restricted to the current firm through @Firm. DISTINCT removes
                        // repeated code/description pairs, which can arise when the master holds
                        // several rows for one item within the firm.
                        string str = "select distinct Item_Code,Description from APOS_Item_Master where Item_Code like @Search and Firm=@Firm order by Item_Code";
                        da = new SqlDataAdapter(str, con);
                        // firm is bound as given. A null firm makes AddWithValue send no value, so
                        // the server rejects the query and the catch blocks below leave the grid
                        // unchanged.
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    if (rbtnDesc.Checked == true)
                    {
                        // Description search. The description comes first and sets the sort order,
                        // within the same firm and with the same DISTINCT rule.
                        string str = "select distinct Description, Item_Code from APOS_Item_Master where Description like @Search and Firm=@Firm order by Description";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }

                    else
                    {
                        // Runs whenever rbtnDesc is not checked, within this item block.
                        string str = "select distinct Item_Code,Description from APOS_Item_Master where Item_Code like @Search and Firm=@Firm order by Item_Code";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }


                }
                // Item lookups for billing screens and the customer-wise set sale report. Unlike
                // the block above, these filter by the point of sale in pos and by Active='Y', not
                // by firm. They also omit DISTINCT, so duplicate master rows would show more than
                // once.
                if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "From Item Help for Customer Wise Set Sale" || this.Text == "To Item Help for Customer Wise Set Sale")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Only items marked Active='Y' for the current POS_Code are offered. An
                        // item that is inactive, or that belongs to another outlet, cannot be
                        // found here whatever is typed.
                        string strBatch = "select Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Item_Code like @Search order by Item_Code";
                        // This block builds a SqlCommand first and wraps it in the adapter. The
                        // result is the same as passing SQL text to the adapter directly, but the
                        // command is also left in the shared cmd field.
                        cmd = new SqlCommand(strBatch, con);
                        // pos is bound to @POS_Code. A null pos causes the query to fail, and the
                        // grid keeps its previous rows.
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Description search among active items of this POS. The rows are sorted
                        // by description.
                        string strBatch = "select Description, Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Description like @Search order by Description";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the active-item code search.
                        string strBatch = "select Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Item_Code like @Search order by Item_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Category lookups read APOS_Item_Category_Master. Its columns are still called
                // Item_Code and Item_Description, and no firm, POS or status filter applies.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help for Category Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Matches anywhere in the category code and sorts by it. An empty box
                        // lists every category.
                        string strBatch = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like @Search order by Item_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Description search. Item_Description is shown first and sets the sort
                        // order.
                        string strBatch = "select Item_Description,Item_Code from APOS_Item_Category_Master where Item_Description like @Search order by Item_Description";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the category code search.
                        string strBatch = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like @Search order by Item_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Settlement modes come from APOS_Settlement_Master, with no other filter. The
                // user can search by code or by description.
                if (this.Text == "Help on Settlement Mode")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // A contains-match on Settlement_Code, sorted by code.
                        string strBatch = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like @Search order by Settlement_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // The description column leads and sets the sort order.
                        string strBatch = "select Description, Settlement_Code from APOS_Settlement_Master where Description like @Search order by Description";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the settlement code search.
                        string strBatch = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like @Search order by Settlement_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Units of measure come from AUTO_UOM and are searched by UOM_Code or Description,
                // with no further filter.
                if (this.Text == "Help on UOM Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Contains-match on UOM_Code, sorted by code.
                        string strBatch = "select UOM_Code,Description from AUTO_UOM where UOM_Code like @Search order by UOM_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // The description leads and sets the sort order.
                        string strBatch = "select Description, UOM_Code from AUTO_UOM where Description like @Search order by Description";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the UOM code search.
                        string strBatch = "select UOM_Code,Description from AUTO_UOM where UOM_Code like @Search order by UOM_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Supplier lookups for item master, settlement, purchase order and purchase entry
                // screens. All of them read APOS_Supplier_Master with no status or firm filter.
                if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code on Item Master" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Contains-match on Supplier_Code, sorted by code.
                        string strBatch = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like @Search order by Supplier_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Supplier_Name leads and sets the sort order.
                        string strBatch = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master where Supplier_Name like @Search order by Supplier_Name";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the supplier code search.
                        string strBatch = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like @Search order by Supplier_Code";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Day book reference lookup. The rows are narrowed by POS, by the day book type in
                // dbtype, and by session and firm, and Cancelled entries are left out. All five
                // values, plus the search text, are bound as parameters.
                if (this.Text == "Help for Reference No")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // A row shows only if every condition holds: same POS_Code, DayBook_Type
                        // equal to dbtype, Status other than Cancelled, and matching Session and
                        // Firm. A NULL Status also fails the <> test and hides the row.
                        string strBatch = "select Reference_No, Date from APOS_DayBook_Management where POS_Code=@POS_Code and Reference_No like @Search and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        // dbtype decides which kind of day book entries are listed. It must be set
                        // before the form is used with this title, or the query fails and the grid
                        // stays as it was.
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Date mode applies LIKE to the Date column. The Date column leads and
                        // orders the rows, while the other filters stay the same.
                        string strBatch = "select Date, Reference_No from APOS_DayBook_Management where POS_Code=@POS_Code and Date like @Search and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the reference number search.
                        string strBatch = "select Reference_No, Date from APOS_DayBook_Management where POS_Code=@POS_Code and Reference_No like @Search and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Employee lookups for several screens read AUTO_Employee, searching by
                // Employee_Id or Employee_Name with no other filter.
                if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Received Help for Transfer Internal")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Contains-match on Employee_Id, sorted by id.
                        string strBatch = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like @Search order by Employee_Id";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Matches on name but keeps the id order, so matching names appear in
                        // Employee_Id sequence rather than alphabetically.
                        string strBatch = "select Employee_Name, Employee_Id from AUTO_Employee where Employee_Name like @Search order by Employee_Id";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the employee id search.
                        string strBatch = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like @Search order by Employee_Id";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Transfer issue references are limited to the location equal to pos. DISTINCT
                // lists each reference/date pair once, however many rows share it.
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // pos is bound as @Location here, so this help sees only issues recorded
                        // for the current outlet.
                        string strBatch = "select distinct Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Date search for transfer issues. The date column leads and orders the
                        // rows.
                        string strBatch = "select distinct Date, Reference_No from APOS_Transfer_Issue where Location=@Location and Date like @Search order by Date";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the reference search for transfer issues.
                        string strBatch = "select distinct Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }
                // Transfer receipts use the same shape as issues, but against
                // APOS_Transfer_Receipt, still keyed on Location equal to pos.
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Distinct reference/date pairs for this location, matched on
                        // Reference_No.
                        string strBatch = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Date search for transfer receipts. The date column leads and orders the
                        // rows.
                        string strBatch = "select distinct Date, Reference_No from APOS_Transfer_Receipt where Location=@Location and Date like @Search order by Date";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the reference search for transfer receipts.
                        string strBatch = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Internal transfers are filtered on the column From_Lcoation, spelled as in the
                // SQL, against pos. So only transfers sent from this outlet appear.
                if (this.Text == "Reference No Help for Transfer Internal")
                {

                    if (rbtnCode.Checked == true)
                    {
                        // The parameter name @From_Lcoation must stay identical in the SQL text
                        // and in the AddWithValue call below. If they differ, the server reports a
                        // parameter with no value supplied.
                        string strBatch = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Lcoation=@From_Lcoation and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@From_Lcoation", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {

                        // Date search for internal transfers, still limited to the sending
                        // location.
                        string strBatch = "select distinct Date, Reference_No from APOS_Transfer_Internal where From_Lcoation=@From_Lcoation and Date like @Search order by Date";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@From_Lcoation", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    else
                    {
                        // Fallback that repeats the reference search for internal transfers.
                        string strBatch = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Lcoation=@From_Lcoation and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@From_Lcoation", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Purchase entry references for the current location, session and firm. Only rows
                // with PEType "PE" are included, and Cancelled entries are excluded.
                if (this.Text == "Reference No Help for Purchase Entry")
                {

                    if (rbtnCode.Checked == true)
                    {
                        // The second column joins Pur_EntryNo and Supplier_Name with a comma and
                        // takes the alias Pur_EntryNo, for example "PE15" and "Acme" shown as
                        // "PE15,Acme". Under SQL Server's default null handling, a NULL in either
                        // part makes the whole column NULL.
                        string strBatch = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like @Search order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        // The literal "PE" restricts rows to this entry type, so other PEType
                        // values in the same table never show in this help.
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {

                        // In WHERE, Pur_EntryNo means the raw column, because a select alias is
                        // not visible there, so the search matches only the entry number. ORDER
                        // BY, however, sorts by the joined "number,supplier" text, and typing a
                        // supplier name finds nothing.
                        string strBatch = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Pur_EntryNo like @Search order by Pur_EntryNo";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    else
                    {
                        // Fallback that repeats the reference search for purchase entries.
                        string strBatch = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like @Search order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // The report variant runs exactly the same three queries as the purchase entry
                // help above. The separate title only lets the calling screen tell the two uses
                // apart.
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {

                    if (rbtnCode.Checked == true)
                    {
                        // Same joined entry/supplier column and same filters as the purchase entry
                        // reference search.
                        string strBatch = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like @Search order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {

                        // As above, LIKE tests the raw Pur_EntryNo while the sort uses the joined
                        // alias.
                        string strBatch = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Pur_EntryNo like @Search order by Pur_EntryNo";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();

                    }
                    else
                    {
                        // Fallback that repeats the reference search.
                        string strBatch = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm and Reference_No like @Search order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }


                // Wastage references for the current POS, session and firm. Rows whose WSTATUS
                // equals the literal 'Canceled' are excluded.
                if (this.Text == "Reference No Help for Wastage")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // The status literal is written into the SQL rather than bound as a
                        // parameter. The text compared is exactly 'Canceled' as spelled here, and
                        // a NULL WSTATUS also hides the row.
                        string strBatch = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Reference_No like @Search  and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {

                        // Date search for wastage, under the same status, POS, session and firm
                        // filters.
                        string strBatch = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Date like @Search  and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the reference search for wastage.
                        string strBatch = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Reference_No like @Search and Session=@Session and Firm=@Firm  order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Purchase order references are narrowed only by Location equal to pos. There is
                // no session, firm or status filter, so orders from every session at this location
                // are listed.
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Distinct reference/order-number pairs, matched on Reference_No.
                        string strBatch = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Matches and sorts on the purchase order number, which leads the columns.
                        string strBatch = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location and Pur_OrderNo like @Search order by Pur_OrderNo";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the reference search for purchase orders.
                        string strBatch = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Reference_No like @Search order by Reference_No";
                        cmd = new SqlCommand(strBatch, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }

                // Return references for the current POS, session and firm. The rows exclude
                // RISTATUS 'Canceled' and show the reference joined with the supplier name.
                if (this.Text == "Reference No Help for Return")
                {

                    if (rbtnCode.Checked == true)
                    {

                        // The joined "reference,supplier" value takes the alias Reference_No.
                        // WHERE still matches the raw Reference_No column, so typed text is
                        // compared with the reference alone, while ORDER BY and DISTINCT work on
                        // the joined text.
                        string strBatch = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Reference_No like @Search and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();


                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Date search for returns. The date column leads, and the joined reference
                        // column comes second.
                        string strBatch = "select distinct Date,Reference_No+','+Supplier_Name as Reference_No from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Date like @Search and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback that repeats the return reference search.
                        string strBatch = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled'  and Reference_No like @Search and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(strBatch, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }


                // Bill number range pickers for several reports list non-cancelled bills from
                // APOS_BillPrint for the current POS, session and firm.
                if (this.Text == "From Bill for IU" || this.Text == "To Bill for IU" || this.Text == "From Bill for TSR" || this.Text == "To Bill for TSR" || this.Text == "From Bill for SRH" || this.Text == "To Bill for SRH")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Sorting by length first and then by text puts shorter bill numbers
                        // first, which keeps purely numeric numbers in numeric order. For example,
                        // "9", "10" and "100" sort in that order, whereas plain text order would
                        // give "10", "100", "9".
                        string str = "select  Bill_No,Date from APOS_BillPrint  where POS_Code=@POS_Code and Bill_No like @Search and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by len(Bill_No),Bill_No";

                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        // Only a trailing % is added here, so this search is a prefix match.
                        // Typing "1" lists 1, 10, 11 and so on, but not 21.
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        // Date search for bills. This branch uses a contains-match on Date and
                        // sorts by date.
                        string str = "select  Date,Bill_No from APOS_BillPrint  where POS_Code=@POS_Code and Date like @Search and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by Date";

                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        // Fallback code search with the same length-then-text ordering as the
                        // rbtnCode branch.
                        string str = "select  Bill_No,Date from APOS_BillPrint  where POS_Code=@POS_Code and Bill_No like @Search and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by len(Bill_No),Bill_No";

                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        // This branch wraps the text in % on both sides, so it matches the typed
                        // digits anywhere in the bill number, unlike the prefix match in the
                        // rbtnCode branch.
                        da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }


            }

            catch (SqlException Ex)
            {
                // The exception text is built and then discarded. No message is shown, and the
                // grid keeps whatever it displayed before this keystroke.
                Ex.ToString();
            }
            catch (Exception ex)
            {
                // Any other exception, such as one thrown while binding the grid, is also dropped
                // without notice, and the handler simply returns.
                ex.ToString();
            }
        }
    }
}
