/*
 * Reloads the lookup grid dgvHELP when the user switches its sort between description order and
 * customer-ID order. Each handler picks a query by the form's exact caption, runs it through the
 * shared adapter da and connection con into a new DataTable dt, then relabels and rebinds the
 * grid's existing columns by position and clears the selection. The description handler covers
 * customers, items, categories, suppliers, employees and several reference and bill lists. The
 * customer-ID handler reorders the customer columns so the identifier comes first. Both depend on
 * form state (the caption, searchcustid, pos, firm, session, dbtype) being set before the radio
 * buttons change, and both discard any exception silently.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
#endregion

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Branches are independent ifs, not else-ifs, so a caption listed in two groups runs both
        /// queries and the later table stays bound. For example, "Employee Help for Purchase Entry"
        /// appears in both the item group and the employee group, so the grid ends on the employee
        /// list.
        /// </summary>
        private void rbtnDesc_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception from a query or a grid update is caught below and dropped, so a
            // failing branch leaves whatever table was bound before.
            try
            {
                // CheckedChanged also fires when the button is cleared; this test limits the
                // reload to the moment it becomes checked, and the unchecked case goes straight to
                // the finally.
                if (rbtnDesc.Checked == true)
                {
                    // Focus moves to the search box before reloading, so typing after the switch
                    // goes into the filter text.
                    this.ActiveControl = txtSearch;
                    // Caption matching is exact and case-sensitive; a form whose Text differs by
                    // one character matches no branch, and the grid is left unchanged.
                    if (this.Text == "Order Booking" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Clearing the search text drops any filter string typed for the previous
                        // order.
                        txtSearch.Text = "";
                        // Under SQL's default null handling, Cust_Status<>'InActive' is unknown
                        // for a NULL status, so customers with no status are left out along with
                        // inactive ones.
                        string strquery1 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Name ";
                        // The shared adapter and table fields are overwritten on every call, so
                        // afterwards they hold the last query that ran.
                        da = new SqlDataAdapter(strquery1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Only the header text and DataPropertyName of existing columns change.
                        // Binding fills each grid column from the DataTable column whose name
                        // equals its DataPropertyName, so these strings must match the names in
                        // the SELECT list.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        // A freshly created table replaces the previous source outright; rows are
                        // not merged.
                        dgvHELP.DataSource = dt;
                        // Binding normally makes the first row current; clearing the selection
                        // leaves no row highlighted after the reload.
                        dgvHELP.ClearSelection();
                    }
                    // This group does not reset txtSearch, unlike most other branches, so an
                    // existing filter string survives the re-sort.
                    if (this.Text == "POS Billing" || this.Text == "Customer Profile" || this.Text == "Customer Book Profile" || this.Text == "Customer Code Help for AR Settlement")
                    {

                        // searchcustid is compared as text, so only the exact string "True" (what
                        // bool.ToString() produces) picks the three-column layout. "true", null or
                        // anything else takes the two-column else branch.
                        if (searchcustid == "True")
                        {
                            string strquery1 = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(strquery1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            // In this mode the column order is name, code, identifier;
                            // rbtnCustId_CheckedChanged moves the identifier to the first position
                            // and the name to the last.
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // This lookup is by position, so the grid must already contain a
                            // third column. If it does not, the indexer throws. The generic catch
                            // then swallows that exception, and DataSource stays on the previous
                            // table.
                            dgvHELP.Columns[2].HeaderText = "Cust. ID.";
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Two-column layout; a third grid column, if the grid has one, keeps
                            // whatever header and binding it had before.
                            string strquery1 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(strquery1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Items in this group are scoped by firm only, not by point of sale, and no
                    // active flag is checked.
                    if (this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Item Code Help Combo" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help for From Item Code(SR)" || this.Text == "Help for To Item Code(SR)" || this.Text == "BH Help for From Item Code" || this.Text == "BH Help for To Item Code" || this.Text == "CIH Help for Item Code" || this.Text == "CPGS Help for From Item Code" || this.Text == "CPGS Help for To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Bar Printing To Code" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Employee Help for Purchase Entry" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Status" || this.Text == "To Code Help for Stock Status" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help RI From Particular" || this.Text == "Help RI To Particular" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code")
                    {
                        txtSearch.Text = "";
                        // DISTINCT removes repeated (Description, Item_Code) pairs only; the same
                        // code stored under two different descriptions, such as ("Tea 250g", T1)
                        // and ("Tea", T1), still yields two rows.
                        string strquery1 = "select distinct Description,Item_Code from APOS_Item_Master where Firm=@Firm order by Description";
                        da = new SqlDataAdapter(strquery1, con);
                        // firm is passed with no null fallback. AddWithValue infers the SQL type
                        // from the .NET value, and a null value leaves the parameter unsupplied,
                        // which makes Fill throw into the catch.
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // These captions list items of the current point of sale rather than the whole
                    // firm.
                    if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" ||   this.Text == "From Item Help for Customer Wise Set Sale" || this.Text == "To Item Help for Customer Wise Set Sale")
                    {
                        txtSearch.Text = "";
                        // Only rows with Active='Y' are listed; the flag is a literal in the SQL,
                        // not a parameter.
                        string strquery1 = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Description";
                        // Building the command first and handing it to the adapter has the same
                        // effect as passing the SQL text; it also replaces the shared cmd field.
                        cmd = new SqlCommand(strquery1, con);
                        // A null pos becomes an empty string so the parameter always has a value;
                        // the query then matches only items stored with an empty POS_Code.
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help for Category Code")
                    {
                        txtSearch.Text = "";
                        // The category query has no parameters, so it returns the same list for
                        // every firm and point of sale.
                        string strquery1 = "select distinct Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(strquery1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Settlement modes, and the units of measure below, are read unfiltered from
                    // their master tables and shown under the generic Description and Code
                    // headers.
                    if (this.Text == "Help on Settlement Mode")
                    {
                        txtSearch.Text = "";
                        string strquery1 = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(strquery1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (this.Text == "Help on UOM Code")
                    {
                        txtSearch.Text = "";
                        string strquery1 = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(strquery1, con);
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
                    if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code on Item Master" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry")
                    {
                        txtSearch.Text = "";
                        // All suppliers are listed, with no status or firm filter, and
                        // Supplier_Name appears under the Description header.
                        string strquery1 = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(strquery1, con);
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
                    if (this.Text == "Help for Reference No")
                    {
                        txtSearch.Text = "";
                        // Five filters narrow the day-book entries: this point of sale, the
                        // day-book type in dbtype, the current session and firm, and any status
                        // other than "Cancelled". Column 0 shows the date here, not a description.
                        string strquery1 = "select Date,Reference_No from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm order by DayBook_Type";
                        da = new SqlDataAdapter(strquery1, con);
                        // pos, dbtype, session and firm are added without a null fallback, so if
                        // any of them is null, Fill fails and the grid keeps its old contents.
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
                    }
                    if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Received Help for Transfer Internal")
                    {
                        txtSearch.Text = "";
                        // Employees are read unfiltered, and Employee_Id is shown under the Code
                        // header.
                        string strquery1 = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(strquery1, con);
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
                    if (this.Text == "Help Ref No for Transfer Issue")
                    {
                        txtSearch.Text = "";
                        // Only transfers whose Location equals pos are listed. DISTINCT collapses
                        // rows that share a date and a reference into one line, so three rows with
                        // reference 12 on one date show once.
                        string strquery1 = "select distinct Date,Reference_No from APOS_Transfer_Issue where Location=@Location order by Date";
                        cmd = new SqlCommand(strquery1, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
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
                    if (this.Text == "Help Ref No for Transfer Receipt")
                    {
                        txtSearch.Text = "";
                        // Same shape as the transfer-issue lookup, but against the receipt table.
                        string strquery1 = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Location order by Date";
                        cmd = new SqlCommand(strquery1, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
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
                    if (this.Text == "Reference No Help for Transfer Internal")
                    {
                        txtSearch.Text = "";
                        // The filter uses From_Location rather than Location, with the same
                        // empty-string fallback for a null pos.
                        string strquery1 = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@From_Location order by Date";
                        cmd = new SqlCommand(strquery1, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos ?? "");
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
                    // Both captions share one query and one layout.
                    if (this.Text == "Reference No Help for Purchase Entry" || this.Text=="Reference No Help for Purchase Entry Report")
                    {
                        txtSearch.Text = "";
                        // The first column joins the entry number and the supplier name with a
                        // comma, so entry "PE7" and supplier "S1" give "PE7,S1". With SQL Server's
                        // default settings, a NULL in either part makes the whole value NULL, so
                        // that cell shows blank. The alias keeps the name Pur_EntryNo, so column 0
                        // binds to the joined text.
                        string strquery1 = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(strquery1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        // Only entries of type "PE" are offered, and cancelled ones are excluded.
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (this.Text == "Reference No Help for Wastage")
                    {
                        txtSearch.Text = "";
                        // The status literal is written into the SQL text; only the point of sale,
                        // session and firm are parameters.
                        string strquery1 = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(strquery1, con);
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
                    if (this.Text == "Reference No Help for Purchase Order")
                    {
                        txtSearch.Text = "";
                        // Purchase orders are filtered by location only, with no session, firm or
                        // status condition.
                        string strquery1 = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location order by Pur_OrderNo";
                        cmd = new SqlCommand(strquery1, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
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
                    if (this.Text == "Reference No Help for Return")
                    {
                        txtSearch.Text = "";
                        // The reference and the supplier are joined into the Reference_No alias,
                        // so the Reference No. column shows text like "R5,S1" rather than the bare
                        // reference.
                        string strquery1 = "select distinct Date,Reference_No+','+Supplier_Name as Reference_No from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(strquery1, con);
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
                    // In the bill-range group the search text is not cleared. pos and session fall
                    // back to empty strings, but firm does not.
                    if (this.Text == "From Bill for IU" || this.Text == "To Bill for IU" || this.Text == "From Bill for TSR" || this.Text == "To Bill for TSR" || this.Text == "From Bill for SRH" || this.Text == "To Bill for SRH")
                    {
                        // Cancelled bills are excluded, and the bill date is the sort key.
                        string strquery1 = "select Date,Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(strquery1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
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
            }
            catch (SqlException ex)
            { ex.ToString(); }
            catch (Exception ex)
            {
                // The string from ToString is discarded, so both catches swallow the error with no
                // message; the SqlException catch behaves exactly like this general one.
                ex.ToString();
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again, but leaves an already
                // open one open. Closing here makes con end closed either way, and Close on a
                // closed connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Focus moves to txtSearch before the Checked test, so it moves on both check and uncheck.
        /// Only the four customer captions are handled, the search text is not cleared, and there
        /// is no finally block.
        /// </summary>
        private void rbtnCustId_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ActiveControl = txtSearch;
                if (rbtnCustId.Checked == true)
                {
                    if (this.Text == "POS Billing" || this.Text == "Customer Profile" || this.Text == "Customer Book Profile" || this.Text == "Customer Code Help for AR Settlement")
                    {
                        // Rows come back ordered by Cust_Identifier, and SQL Server sorts NULL
                        // identifiers first. NULL statuses are excluded, as in the description
                        // query.
                        string strquery1 = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Identifier";
                        da = new SqlDataAdapter(strquery1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Besides the headers and bindings, this branch sets column Name values.
                        // rbtnDesc_CheckedChanged never resets these, so they remain after
                        // switching back to description order.
                        dgvHELP.Columns[0].Name = "Cust_ID";
                        dgvHELP.Columns[0].HeaderText = "Cust. ID.";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Identifier";
                        dgvHELP.Columns[1].Name = "Code";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].Name = "Description";
                        // Column 2 must exist. If it does not, the exception reaches the catch
                        // after columns 0 and 1 were already relabeled, leaving new headers over
                        // the old bound data.
                        dgvHELP.Columns[2].HeaderText = "Description";
                        dgvHELP.Columns[2].DataPropertyName = "Cust_Name";
                        // Binding the new table shows identifier, code and name in that order,
                        // each column matched through its DataPropertyName.
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException ex)
            { ex.ToString(); }
            catch (Exception ex)
            {
                // The exception text is built and thrown away; the user sees no error, and the
                // grid shows whatever was bound before.
                ex.ToString();
            }
        }
    }
}
