/*
 * ListofUser is a lookup window that fills the dgvHELP grid with code and description pairs. It
 * picks the pairs by matching the form's caption Text against fixed lists of captions, queries SQL
 * Server through the form's shared con connection, and binds the result to the grid. The queries
 * reuse the shared da, dt and cmd fields and read the form's pos, firm, session, dbtype and
 * searchcustid values. The form cannot be moved by the user. Closing it re-enables its owner.
 * Function keys switch the search mode, and checking the code radio button reloads the grid sorted
 * by code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using ExcelDataReader;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Management;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Intercepts window messages before default handling. 0x0112 is the Win32 WM_SYSCOMMAND
        /// message, and 0xF010 is its SC_MOVE command, so any move request from the title bar or
        /// the system menu is swallowed.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int loMsg;
            loMsg = m.Msg;
            // Only system commands are inspected here. Every other message falls through to the
            // base handler unchanged.
            if (loMsg == 0x0112)
            {
                // The low four bits of a system command's WParam are used internally by Windows,
                // so they are masked off before comparing. For example, a title-bar drag arrives
                // as 0xF012, and 0xF012 & 0xFFF0 = 0xF010, so it is caught as a move.
                if (((int)m.WParam & 0xFFF0) == 0xF010)
                {
                    // Returning without calling the base handler drops the move request, so the
                    // window stays where it was placed.
                    return;
                }
            }
            // All remaining messages need default processing, or the form would not paint, resize
            // or respond to input.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Re-enables the owning form when this lookup closes so that the owner accepts input
        /// again. The form must be shown with an Owner set, otherwise this line throws a
        /// NullReferenceException.
        /// </summary>
        private void ListofUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            Owner.Enabled = true;
        }
        /// <summary>
        /// Form-level keyboard shortcuts. Keys typed inside child controls reach this handler only
        /// when the form's KeyPreview is on.
        /// </summary>
        private void ListofUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the focused control, so it
                // only acts as a move to the next field.
                e.SuppressKeyPress = true;
                // The arguments mean forward, tab stops only, nested controls included, and wrap,
                // so Enter on the last control jumps back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form, which runs ListofUser_FormClosed and re-enables the
                // owner.
                this.Close();
            }
            if (e.KeyCode == Keys.F1)
            {
                // Checking rbtnCode raises rbtnCode_CheckedChanged and reloads the grid in code
                // order. If it is already checked, no event fires and the grid is not reloaded.
                rbtnCode.Checked = true;
                txtSearch.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                // F2 switches to description search. Checking rbtnDesc also unchecks rbtnCode,
                // which raises its CheckedChanged with Checked false, so nothing is reloaded
                // there.
                rbtnDesc.Checked = true;
                txtSearch.Focus();
            }
        }
        /// <summary>
        /// Reloads the grid whenever rbtnCode becomes checked. The caption chooses the query
        /// through a chain of independent if blocks, each of which builds a fresh adapter and
        /// table, remaps the grid's leading columns and binds the result. A caption that matches no
        /// list leaves the grid as it was. The connection is closed afterwards whatever the
        /// outcome.
        /// </summary>
        private void rbtnCode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both when the button is checked and when it is unchecked,
                // so this test limits loading to the checked case.
                if (rbtnCode.Checked == true)
                {
                    // Focus moves to the search box before loading, so the user can type as soon
                    // as the rows appear.
                    this.ActiveControl = txtSearch;
                    // Customer lookups from billing, ledger and report screens list every customer
                    // whose status is not InActive. Because SQL treats NULL <> 'InActive' as
                    // unknown, customers with a NULL status are left out as well.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" ||
                        Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" ||
                        Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        string query = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status Order By Cust_Code";
                        // SqlDataAdapter.Fill opens con if it is closed and closes it again
                        // afterwards. If con was already open, it is left open, and the finally
                        // block closes it.
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        // A new DataTable is created on each load so that rows from an earlier
                        // lookup never mix with the new ones.
                        dt = new DataTable();
                        da.Fill(dt);
                        // The grid must already define at least two columns. Binding works through
                        // DataPropertyName, so these names must match the query's column names
                        // exactly, or the cells stay blank.
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        // Clearing the selection keeps the first row from looking preselected
                        // after binding.
                        dgvHELP.ClearSelection();
                    }
                    // These customer lookups can show a third column with the customer identifier,
                    // depending on searchcustid.
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Book Profile" ||
                        Text == "Customer Code Help for AR Settlement")
                    {
                        // The test is an exact, case-sensitive string comparison. A value of
                        // "true" or null takes the two-column branch.
                        if (searchcustid == "True")
                        {
                            string query = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            // This branch needs a third grid column at index 2. If the grid lacks
                            // one, the indexer throws, and the exception is caught below with the
                            // grid left unbound.
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[2].HeaderText = "Cust. ID.";
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // In the two-column branch, column 2 keeps whatever mapping it already
                            // had.
                            string query = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Item lookups for stock, transfer, purchase and report screens list items of
                    // the current firm. DISTINCT collapses duplicate code and description pairs.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" ||
                        Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" ||
                        Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" ||
                        Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "BH Help for From Item Code" || Text == "BH Help for To Item Code" ||
                        Text == "CIH Help for Item Code" || Text == "CPGS Help for From Item Code" || Text == "CPGS Help for To Item Code" ||
                        Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code" || Text == "Help for Transfer Internal" ||
                        Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" ||
                        Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" ||
                        Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" ||
                        Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" ||
                        Text == "Help RI From Particular" || Text == "Help RI To Particular" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code")
                    {
                        string query = "select distinct  Item_Code,Description from APOS_Item_Master where Firm=@Firm  order by Item_Code";

                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund"
                        || Text == "From Item Help for Customer Wise Set Sale" || Text == "To Item Help for Customer Wise Set Sale")
                    {
                        // Only this item group clears the search box before loading, so any
                        // earlier filter text is discarded.
                        txtSearch.Text = "";
                        string query = "select distinct Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Item_Code";
                        cmd = new SqlCommand(query, con);
                        // A null pos is sent as an empty string, so the query still runs and
                        // matches only items whose POS_Code is empty. Only active items, marked
                        // 'Y', are listed.
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Category"  || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        // Categories are listed without any firm or POS filter.
                        string query = "select distinct Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(query, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Settlement modes are listed unfiltered, in code order.
                    if (Text == "Help on Settlement Mode")
                    {
                        string query = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(query, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Units of measure are listed unfiltered, in code order.
                    if (Text == "Help on UOM Code")
                    {
                        string query = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(query, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Supplier lookups show every supplier code with its name.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code on Item Master" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier"
                        || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry")
                    {
                        string query = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(query, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Day book reference numbers are limited to the current pos, dbtype, session
                    // and firm, excluding Cancelled entries. The headers change to Reference No.
                    // and Date for this lookup.
                    if (Text == "Help for Reference No")
                    {
                        string query = "select Reference_No, Date from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>@Status and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Employee lookups list every employee id with its name.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry"
                        || Text == "Received Help for Transfer Internal")
                    {
                        string query = "select Employee_Id, Employee_Name from AUTO_Employee order by Employee_Id";
                        cmd = new SqlCommand(query, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        // Transfer issue references are limited to the current pos as Location. A
                        // null pos is sent as an empty string.
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Issue where Location=@Location order by Reference_No";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        // Transfer receipt references are filtered the same way as transfer
                        // issues, using the receipt table.
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location order by Reference_No";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        // Internal transfer references are filtered by the source location column
                        // against pos.
                        string query = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Lcoation=@From_Lcoation order by Reference_No";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@From_Lcoation", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        // The second column joins the entry number and supplier name with a comma
                        // under the alias Pur_EntryNo, for example PE12 and Supplier A give
                        // "PE12,Supplier A". Under SQL Server's default null handling, a NULL
                        // supplier name makes the whole cell NULL.
                        string query = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PEType=@PEType and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PEType", "PE");
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        // Wastage references for this pos, session and firm are listed, leaving
                        // out rows whose WSTATUS is exactly 'Canceled'.
                        string query = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS_Code and WSTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        // Purchase order references pair each reference number with its order
                        // number, filtered only by location.
                        string query = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location order by Reference_No";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Location", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        // The first column shows the reference number and supplier name joined by
                        // a comma, for example "R5,Supplier A", under the alias Reference_No, so
                        // the bound cell holds the combined text.
                        string query = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and RISTATUS<>'Canceled' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "From Bill for IU" || Text == "To Bill for IU" || Text == "From Bill for TSR" || Text == "To Bill for TSR" ||
                        Text == "From Bill for SRH" || Text == "To Bill for SRH")
                    {
                        // Sorting by length first gives numeric-looking order for text bill
                        // numbers. For example, 9, 10 and 100 sort as 9, 10, 100 instead of the
                        // plain text order 10, 100, 9.
                        string query = "select Bill_No,Date from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Session=@Session and Firm=@Firm order by len(Bill_No),Bill_No";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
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
            catch (SqlException sb)
            {
                // The exception text is built and discarded, so a database error shows no message
                // and ends the load at the failing step.
                sb.ToString();
            }
            catch (Exception sa)
            {
                // Any other failure, such as a missing grid column, is also ended silently here.
                sa.ToString();
            }
            finally
            {
                // The connection is closed on every path, including after an exception. Closing an
                // already closed SqlConnection does nothing.
                con.Close();
            }
        }
    }
}
