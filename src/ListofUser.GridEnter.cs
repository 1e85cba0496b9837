/*
 * Handles the Enter key on the help grid of ListofUser. It copies the chosen row's values into id
 * and nm, then hands them to whichever calling form the window caption (Text) names. The caption
 * is the only routing key, except for the two stock-status captions, which also read pos to choose
 * between two forms. Each matching branch calls a Pass method on one ownerForm field, re-enables
 * Owner, moves focus to a field on the receiving form and closes this window. The Get_ID region
 * must run first, because every later branch reads id and nm as that region left them.
 */
using System;
using cf = POS.Classes.commonfunctions;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.UI;
namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs for every key pressed while the grid has focus, and only Return does anything.
        /// Every caption test is an exact, case-sensitive string comparison. A caller that sets
        /// Text to a slightly different string, such as one with other casing or a trailing space,
        /// matches no branch: nothing is passed back and this window stays open.
        /// </summary>
        private void dgvHELP_KeyDown(object sender, KeyEventArgs e)
        {
            // The Pass methods and Focus calls below run code on other forms. Any exception they
            // throw, including SqlException, is caught by the two handlers at the end of this try.
            // The key press then ends there, and no later branch runs.
            try
            {
                // Keys.Return and Keys.Enter share one value, so this test fires for either Enter
                // key on the keyboard.
                if (e.KeyCode == Keys.Return)
                {
                    // Marking the key as handled stops the grid's own Enter processing, so the
                    // current cell does not move down a row before the values are read.
                    e.Handled = true;
                    // As in btnSelect_Click: with no row picked, nothing is handed back.
                    if (dgvHELP.SelectedCells.Count == 0) { return; }
                    #region Get_ID
                    // Every caption group in this region does the same thing: id gets cell1 and nm
                    // gets cell2. The lists only decide whether that assignment happens at all. A
                    // caption found in none of them leaves id and nm holding whatever they held
                    // before, and those stale values are what the dispatch below would pass on.
                    // cell1 and cell2 are read as they stand when Enter is pressed.
                    if (Text == "Customer Profile" || Text == "Customer Book Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // POS Billing still fills nm here even though its dispatch block passes only
                    // id. The assignment costs nothing, and the form's other entry point through
                    // "Code" does use nm.
                    if (Text == "POS Billing" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Order Booking" || Text == "PARTY LEDGER HELP")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // Both ends of each From/To item range are listed, so whichever end the caller
                    // opened the help for, the row's code and name land in id and nm. To add a new
                    // item caption, put it in this list and give it a dispatch block further down.
                    if (Text == "Code" ||
                        Text == "Item Code" ||
                        Text == "Item Code Help" ||
                        Text == "Item Code Help Combo" ||
                        Text == "Help on Settlement Mode" ||
                        Text == "Item Code for Bill Modify" ||
                        Text == "Item Code for Bill Refund" || Text == "From Item Help for Customer Wise Set Sale" || Text == "To Item Help for Customer Wise Set Sale" || Text == "Help for Change Item Code" ||
                        Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" ||
                        Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" ||
                        Text == "Help for From Item Code(SR)" || Text == "Help for To Item Code(SR)" || Text == "BH Help for From Item Code" || Text == "BH Help for To Item Code" || Text == "CIH Help for Item Code" || Text == "CPGS Help for From Item Code" || Text == "CPGS Help for To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" ||
                        Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help RI From Particular" || Text == "Help RI To Particular" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code")
                        {
                        id = cell1;
                        nm = cell2;


                    }
                    // Category, UOM and supplier lookups also take the code from cell1 and the
                    // name from cell2, the same layout as the item lookups above.
                    if (Text == "Category" ||
                        Text == "Help on Category Code" ||
                        Text == "Help on UOM Code" ||
                        Text == "Help for Category Code" || Text == "Help on Supplier Code" ||
                        Text == "Supplier Code on Item Master" ||
                        Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    // Employee captions fill id and nm the same way. "Received Help for Transfer
                    // Internal" is grouped here and is dispatched later to ownerForm22.PassValue1.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // The reference-number captions each have their own block, but every block
                    // sets id and nm identically. A caption reached through any of them ends with
                    // the same values as one listed in the groups above.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // The Purchase Entry caption and its Report variant share this block, but
                    // later they go to different forms: ownerForm28 and ownerForm44.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    // The From/To bill captions for IU, TSR and SRH share this block with the
                    // Return reference number. The bill number and its second column come out of
                    // cell1 and cell2 like any other code.
                    if (Text == "Reference No Help for Return" || Text == "From Bill for IU" || Text == "To Bill for IU" || Text == "From Bill for TSR" || Text == "To Bill for TSR" || Text == "From Bill for SRH" || Text == "To Bill for SRH" )
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    #endregion

                    #region Main Form
                    // From here on, each block matches one caption and runs four steps in order:
                    // pass the values, enable Owner, focus a field, close. Focus only succeeds on
                    // a control whose form and parents are enabled, so enabling Owner before the
                    // Focus call matters when the focused field sits on that form. Close does not
                    // leave the method: the remaining tests still run against Text, but each
                    // compares with a different caption, so none of them fires.
                    if (Text == "Customer Profile")
                    {
                     // Customer Profile hands back only the code, and the receiving form's
                     // cmbCustCode gets focus afterwards.
                     ownerForm.PassValue(id);
                    Owner.Enabled = true;
                       ownerForm.cmbCustCode.Focus();
                        this.Close();
                        
                    }
                    // ownerForm45 also receives only the code, and focus goes to its name box
                    // txtCNAME.
                    if (Text == "Customer Book Profile")
                    {
                       ownerForm45.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm45.txtCNAME.Focus();
                        this.Close();
                    }
                    // ownerForm1 has two entry points in this handler. "POS Billing" sends the
                    // code alone through PassValue. "Code" sends code and name through PassValue1
                    // and then focuses numericUpDown1.
                    if (Text == "POS Billing")
                    {
                        ownerForm1.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm1.txtCode.Focus();
                        this.Close();
                    }
                    // ownerForm9 likewise takes a customer here through PassValue and an item
                    // through PassValue1 under "Item Code for Bill Modify". Both calls carry id
                    // and nm.
                    if (Text == "Customer Code for Bill Modify")
                    {
                       ownerForm9.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm9.txtCode.Focus();
                        this.Close();
                    }
                    // ownerForm2 takes the Order Booking code alone through PassValue. Under the
                    // "Item Code" caption it takes code and name through PassValue1, with focus on
                    // numericUpDown3.
                    if (Text == "Order Booking")
                    {
                       ownerForm2.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        this.Close();
                    }

                    // Example: Text is "Code" and the selected row has cell1 set to an item code.
                    // Get_ID copies cell1 and cell2 into id and nm, then ownerForm1.PassValue1(id,
                    // nm) runs, Owner is enabled, numericUpDown1 takes focus and the window
                    // closes.
                    if (Text == "Code")
                    {
                        ownerForm1.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm1.numericUpDown1.Focus();
                        this.Close();
                    }
                    // ownerForm12 receives the item chosen for a code change, and focus returns to
                    // its cmbICode.
                    if (Text == "Help for Change Item Code")
                    {
                        ownerForm12.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm12.cmbICode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code")
                    {
                        ownerForm2.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm2.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Modify")
                    {
                        ownerForm9.PassValue1(id,nm);
                        Owner.Enabled = true;
                        ownerForm9.numericUpDown3.Focus();
                        this.Close();
                    }
                    // ownerForm3 serves three captions. "Item Code Help" uses PassValue2,
                    // "Category" uses PassValue1 and "Supplier Code on Item Master" uses
                    // PassValue3. The method number decides which field gets the values, so the
                    // caption and the method must stay paired.
                    if (Text == "Item Code Help")
                    {
                        ownerForm3.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm3.txtICode.Focus();
                        this.Close();
                    }
                    // ownerForm42 takes the From item through PassValue2 and the To item through
                    // PassValue4. Both captions then focus txtFItem.
                    if (Text == "Help on From Item Supplier Wise Code")
                    {
                        ownerForm42.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Item Supplier Wise Code")
                    {
                        ownerForm42.PassValue4(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }


                    // The combo variant of item help goes to ownerForm4.PassValue, with focus on
                    // cmbCCode.
                    if (Text == "Item Code Help Combo")
                    {
                        ownerForm4.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm4.cmbCCode.Focus();
                        this.Close();
                    }

                    if (Text == "Category")
                    {
                        ownerForm3.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm3.cmbICategory.Focus();
                        this.Close();
                    }
                    // The settlement mode code and name go to ownerForm5, and its txtSCode takes
                    // focus.
                    if (Text == "Help on Settlement Mode")
                    {
                        ownerForm5.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm5.txtSCode.Focus();
                        this.Close();
                    }

                    // Category, UOM and item-category lookups each go to a different form
                    // (ownerForm6, ownerForm7, ownerForm8) through that form's PassValue.
                    if (Text == "Help on Category Code")
                    {
                        ownerForm6.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm6.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        ownerForm7.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm7.cmbUOMCode.Focus();
                        this.Close();
                    }

                    if (Text == "Help for Category Code")
                    {
                        ownerForm8.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm8.txtItemCategory.Focus();
                        this.Close();
                    }
                    // ownerForm8 has a second entry point: a supplier code goes through
                    // PassValue1, while the category above went through PassValue.
                    if (Text == "Help on Supplier Code")
                    {
                        ownerForm8.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm8.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code on Item Master")
                    {
                       ownerForm3.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm3.txtSUPPCODE.Focus();
                        this.Close();
                    }
                    // ownerForm10 serves three captions. Bill operation uses PassValue,
                    // cancellation uses PassValue1 and undo uses PassCustCode.
                    if (Text == "Customer Code for Bill Operation")
                    {
                        ownerForm10.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm10.cmbCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Cancellation")
                    {
                        ownerForm10.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm10.txtBCId.Focus();
                        this.Close();
                    }
                    // This branch passes the values and closes without focusing any field on
                    // ownerForm10.
                    if (Text == "Customer Code help for Undo Bill")
                    {
                        ownerForm10.PassCustCode(id, nm);
                        Owner.Enabled = true;
                        this.Close();
                    }
                    // The refund item goes to ownerForm11.PassValue, with focus on txtCode.
                    if (Text == "Item Code for Bill Refund")
                    {
                       ownerForm11.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm11.txtCode.Focus();
                        this.Close();
                    }
                    // The reference number picked under "Help for Reference No" goes to
                    // ownerForm13, whose txtRefNo takes focus.
                    if (Text == "Help for Reference No")
                    {
                      ownerForm13.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm13.txtRefNo.Focus();
                        this.Close();
                    }

                    // ownerForm14 takes a supplier through PassValue and a customer through
                    // PassValue1 for AR settlement. Each call is followed by focus on its own code
                    // box.
                    if (Text == "Supplier Code Help for AR Settlement")
                    {
                       ownerForm14.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm14.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code Help for AR Settlement")
                    {
                       ownerForm14.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm14.txtCCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Stock_Management

                    // Stock Management forms follow a common pattern. The first lookup on a form
                    // uses PassValue and further lookups use PassValue1 and PassValue2, and focus
                    // moves to the field matching the caption. Here the From code goes to
                    // cmbFICode and the To code to cmbTICode.
                    if (Text == "Help for From Item Code")
                    {
                        ownerForm20.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm20.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for To Item Code")
                    {
                        ownerForm20.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm20.cmbTICode.Focus();
                        this.Close();
                    }

                    // ownerForm15 takes the physical-stock item and focuses txtCode.
                    if (Text == "Help for Physical Stock")
                    {
                       ownerForm15.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm15.txtCode.Focus();
                        this.Close();
                    }
                    // MRN and Gate Entry pass the values and close without moving focus to any
                    // field on ownerForm16 or ownerForm17.
                    if (Text == "Help for MRN")
                    {
                        ownerForm16.PassValue(id, nm);
                        Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Help for Gate Entry")
                    {
                        ownerForm17.PassValue(id, nm);
                        Owner.Enabled = true;
                        this.Close();
                    }

                    // ownerForm18 serves three captions. The wastage item uses PassValue, the
                    // employee uses PassValue1 and the reference number uses PassValue2. Each is
                    // followed by focus on its own field.
                    if (Text == "Help for Wastage")
                    {
                       ownerForm18.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm18.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        ownerForm18.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm18.txtRefNo.Focus();
                        this.Close();
                    }
                    // ownerForm19 is laid out the same way for returns: the item uses PassValue,
                    // the supplier PassValue1 and the reference number PassValue2.
                    if (Text == "Help for Return")
                    {
                        ownerForm19.PassValue(id, nm);
                        Owner.Enabled = true;
                         ownerForm19.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Employee")
                    {
                      ownerForm18.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm18.cmbECode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Supplier")
                    {
                       ownerForm19.PassValue1(id, nm);
                        Owner.Enabled = true;

                        ownerForm19.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        ownerForm19.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm19.txtRefNo.Focus();
                        this.Close();
                    }
                    // Bar printing takes a From code through PassValue into textBox1 and a To code
                    // through PassValueToCode into textBox2.
                    if (Text == "Help for Bar Printing")
                    {
                       ownerForm21.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm21.textBox1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Bar Printing To Code")
                    {
                        ownerForm21.PassValueToCode(id, nm);
                        Owner.Enabled = true;
                        ownerForm21.textBox2.Focus();
                        this.Close();
                    }
                    // ownerForm22 covers Transfer Internal. The item uses PassValue, the
                    // received-by employee PassValue1 and the reference number PassValue2.
                    if (Text == "Help for Transfer Internal")
                    {
                       ownerForm22.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Received Help for Transfer Internal")
                    {
                        ownerForm22.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtReceived.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        ownerForm22.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtRefNo.Focus();
                        this.Close();
                    }
                    // Transfer Receipt uses PassValue for the item and PassValue1 for the
                    // reference number. Transfer Issue below repeats the same pair on ownerForm24.
                    if (Text == "Help for Transfer Receipt")
                    {
                        ownerForm23.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm23.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        ownerForm23.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm23.txtRefNo.Focus();
                        this.Close();
                    }
                    // After an issue item is passed, focus goes to numericUpDown1 on ownerForm24,
                    // not to a code field.
                    if (Text == "Help for Transfer Issue")
                    {
                        ownerForm24.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm24.numericUpDown1.Focus();
                        this.Close();
                    }

                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        ownerForm24.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm24.txtRefNo.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Customer Wise Sale

                    // Customer-wise sale takes a customer range: From through PassValue into
                    // txtFCust, To through PassValue1 into txtTCust.
                    if (Text == "From Customer Help")
                    {
                        ownerForm25.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm25.txtFCust.Focus();
                        this.Close();
                    }
                    if (Text == "To Customer Help")
                    {
                        ownerForm25.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm25.txtTCust.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Customer_Ledger
                    // The customer ledger has a single customer lookup, passed through
                    // ownerForm26.PassValue.
                    if (Text == "Customer Ledger Help")
                    {
                        ownerForm26.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm26.txtCustCode.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Purchase_Order

                    // ownerForm27 serves four Purchase Order captions: supplier (PassValue),
                    // employee (PassValue1), item (PassValue2) and reference number (PassValue3).
                    if (Text == "Supplier Help for Purchase Order")
                    {
                        ownerForm27.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Help for Purchase Order")
                    {
                        ownerForm27.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtEmpCode.Focus();
                        this.Close();
                    }
                    // After an item is passed, focus moves to txtRate, not to an item field.
                    if (Text == "Item Help for Purchase Order")
                    {
                        ownerForm27.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtRate.Focus();
                        
                        this.Close();
                    }

                    if (Text == "Reference No Help for Purchase Order")
                    {
                        ownerForm27.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtRefNo.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Purchase_Entry

                    // Purchase Entry uses PassValue for the supplier and PassValue2 for the item,
                    // and the item lookup likewise ends on txtRate.
                    if (Text == "Supplier Help for Purchase Entry")
                    {
                        ownerForm28.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtSupCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Entry")
                    {
                        ownerForm28.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtRate.Focus();
                        this.Close();
                    }

                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        ownerForm28.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtRefNo.Focus();
                        this.Close();
                    }
                    // The report variant of the Purchase Entry reference lookup goes to
                    // ownerForm44, a different form from the entry screen, and focuses cmbRefNo.
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        ownerForm44.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm44.cmbRefNo.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Stock_Status


                    // Both stock-status captions route on pos as well as Text. Example: Text is
                    // "From Item Help for Stock Status" and pos is "Stock Status On Sale Rate", so
                    // ownerForm43.PassValue1 receives the values and cmbFrmCode on that form takes
                    // focus. If pos matches neither string, nothing is passed, Owner is not
                    // re-enabled here and this window stays open.
                    if(Text == "From Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            ownerForm29.PassValue1(id, nm);
                            Owner.Enabled = true;
                            ownerForm29.cmbFrmCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            ownerForm43.PassValue1(id, nm);
                            Owner.Enabled = true;
                            ownerForm43.cmbFrmCode.Focus(); 
                            this.Close();
                        }

                    }
                   
                    // The To end mirrors the From end. It calls PassValue2 on whichever form pos
                    // selects and focuses that form's cmbtoCode.
                    if (Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            ownerForm29.PassValue2(id, nm);
                            Owner.Enabled = true;
                            ownerForm29.cmbtoCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            ownerForm43.PassValue2(id, nm);
                            Owner.Enabled = true;
                            ownerForm43.cmbtoCode.Focus();
                            this.Close();
                        }
                    }

                    #endregion

                    #region Stock_On_Hand

                    // The Quantity on Hand range uses PassValue for From and PassValue1 for To on
                    // ownerForm30. The Stock Item and Stock Register blocks below follow the same
                    // pairing on ownerForm31 and ownerForm32.
                    if (Text == "From Code Help for Quantity on Hand")
                    {
                        ownerForm30.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm30.cmbfrmcode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Quantity on Hand")
                    {
                        ownerForm30.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm30.cmbtocode.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Stock_Item_Check_List
                    if (Text == "From Code Help for Stock Item")
                    {
                        ownerForm31.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm31.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Item")
                    {
                        ownerForm31.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm31.cmbtoCode.Focus();
                        this.Close();
                    }
                    #endregion
                    #region Stock_Register
                    if (Text == "From Code Help for Stock Register")
                    {
                        ownerForm32.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm32.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Register")
                    {
                        ownerForm32.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm32.cmbtoCode.Focus();
                        this.Close();
                    }
                    #endregion
                    #region Sale_Purchase_Consolidate
                    // The Sale/Purchase item range goes to ownerForm33: From into cmbfrmitem, To
                    // into cmbtoitem.
                    if (Text == "From Item Code Help For Sale/Purchase")
                    {
                        ownerForm33.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm33.cmbfrmitem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For Sale/Purchase")
                    {
                        ownerForm33.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm33.cmbtoitem.Focus();
                        this.Close();
                    }
                    #endregion
                    #region TransactionCheckList
                    // The transaction check list takes two ranges on ownerForm34. Suppliers use
                    // PassValue and PassValue1; items use PassValue2 and PassValue3.
                    if (Text == "From Supplier Code Help For CheckList")
                    {
                        ownerForm34.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txtfrmsupplier.Focus();
                        this.Close();
                    }
                    if (Text == "To Supplier Code Help For CheckList")
                    {
                        ownerForm34.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txttoSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Code Help For CheckList")
                    {
                        ownerForm34.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txtfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For CheckList")
                    {
                        ownerForm34.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txttoItem.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Purchase_Supplier

                    // ownerForm35 takes a supplier range. From uses PassValue1 into txtFSCode and
                    // To uses PassValue2 into txtTSCode; there is no PassValue call for this form
                    // here.
                    if (Text == "Help on From Supplier Code")
                    {
                        ownerForm35.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm35.txtFSCode.Focus();
                        this.Close();
                    }
                    // The "From" and "To" supplier-wise captions call PassValue1 and PassValue5;
                    // both focus cmbFSupp.
                    if (Text == "Help on From Supplier Wise Code")
                    {
                        ownerForm42.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Wise Code")
                    {
                        ownerForm42.PassValue5(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }

                    if (Text == "Help on To Supplier Code")
                    {
                        ownerForm35.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm35.txtTSCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Item_Wise_Ledger

                    // The item-wise ledger range uses PassValue for From and PassValue1 for To on
                    // ownerForm36.
                    if (Text == "From Code Help for Item Wise Ledger")
                    {
                        ownerForm36.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm36.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Item Wise Ledger")
                    {
                        ownerForm36.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm36.cmbtoCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region Stock_Status_on_Date

                    // The stock-status-on-date range starts at PassValue1 for From and PassValue2
                    // for To, one number higher than most range forms here.
                    if (Text == "From Code Help for Stock Status on Date")
                    {
                        ownerForm37.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm37.cmbFrmCode.Focus();
                        this.Close();
                    }

                    if (Text == "To Code Help for Stock Status on Date")
                    {
                        ownerForm37.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm37.cmbtoCode.Focus();
                        this.Close();
                    }

                    #endregion

                    #region CUSTOMER GIFT CARD
                    // The gift card form takes two customers. The first goes through PassValue to
                    // cmbCustomer, the second through PassValue1 to cmbToCust.
                    if (Text == "Cust Code Help For GC")
                    {
                        ownerForm38.PassValue(id, nm);
                        Owner.Enabled = true;
                       
                        ownerForm38.cmbCustomer.Focus();
                        this.Close();
                    }

                    if (Text == "Cust Code Help For ToGC")
                    {
                        ownerForm38.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm38.cmbToCust.Focus();
                        this.Close();
                    }
                    #endregion

                    #region ITEM QUANTITY
                    // The item-quantity range uses PassValue for From and PassValue1 for To. After
                    // either call, focus goes to cmbToItem on ownerForm39.
                    if (Text == "From Item Help for Item Quantity")
                    {
                        ownerForm39.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }

                    if (Text == "To Item Help for Item Quantity")
                    {
                        ownerForm39.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }
                    #endregion

                    #region CUSTOMER AMOUNT ON DUE
                    // The customer amount-on-due range goes to ownerForm40: From through
                    // PassValue, To through PassValue1.
                    if (Text == "Cust Code Help For FCUSTAMT")
                    {
                        ownerForm40.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm40.cmbFrmCust.Focus();
                        this.Close();
                    }

                    if (Text == "Cust Code Help For TCUSTAMT")
                    {
                        ownerForm40.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm40.cmbToCust.Focus();
                        this.Close();
                    }
                    #endregion

                    #region ItemUtilization Help

                    // The item utilization bill range uses PassValue and PassValue1 on
                    // ownerForm46, with focus on cmbFrmBill and cmbToBill in turn.
                    if (Text == "From Bill for IU")
                    {
                        ownerForm46.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm46.cmbFrmBill.Focus();
                        this.Close();
                    }

                    if (Text == "To Bill for IU")
                    {
                        ownerForm46.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm46.cmbToBill.Focus();
                        this.Close();
                    }
                    #endregion

                    #region SALE EXPORT
                    // The TSR bill range follows the same pattern on ownerForm47.
                    if (Text == "From Bill for TSR")
                    {
                        ownerForm47.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm47.cmbFrmBill.Focus();
                        this.Close();
                    }

                    if (Text == "To Bill for TSR")
                    {
                        ownerForm47.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm47.cmbToBill.Focus();
                        this.Close();
                    }
                   
                    #endregion

                    #region RECEIPT ISSUE SUMMARY

                    // The RI item captions and the RI particular captions call the same pair of
                    // methods on ownerForm49. The receiving form therefore gets no sign of which
                    // of the two lookups produced the values.
                    if (Text == "Help RI From Item Code")
                    {
                        ownerForm49.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm49.cmbfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI To Item Code")
                    {
                        ownerForm49.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm49.cmbtoItem.Focus();
                        this.Close();
                    }

                    if (Text == "Help RI From Particular")
                    {
                        ownerForm49.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm49.cmbfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI To Particular")
                    {
                        ownerForm49.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm49.cmbtoItem.Focus();
                        this.Close();
                    }
                    #endregion

                    #region CUSTOMER SET SALE
                    // The customer set-sale item range fills txtFCODE through PassValue and
                    // txtTCODE through PassValue1 on ownerForm50.
                    if (Text == "From Item Help for Customer Wise Set Sale")
                    {
                        ownerForm50.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm50.txtFCODE.Focus();
                        this.Close();
                    }

                    if (Text == "To Item Help for Customer Wise Set Sale")
                    {
                        ownerForm50.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm50.txtTCODE.Focus();
                        this.Close();
                    }
                    #endregion

                    #region Item Hist
                    // The BH item range goes to ownerForm51: From through PassValue into
                    // cmbFrmCode, To through PassValue1 into cmbToCode.
                    if (Text == "BH Help for From Item Code")
                    {
                        ownerForm51.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm51.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "BH Help for To Item Code")
                    {
                        ownerForm51.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm51.cmbToCode.Focus();
                        this.Close();
                    }

                    #endregion
                    #region CIH

                    // CIH has a single item lookup, passed through ownerForm52.PassValue.
                    if (Text == "CIH Help for Item Code")
                    {
                        ownerForm52.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm52.cmbItemCode.Focus();
                        this.Close();
                    }

                    #endregion
                    #region CPGS

                    // The CPGS form names its entry points PassFICValue and PassTICValue rather
                    // than numbering them, and focus lands on txtFROMCODE or txtTOCODE.
                    if (Text == "CPGS Help for From Item Code")
                    {
                        ownerForm53.PassFICValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm53.txtFROMCODE.Focus();
                        this.Close();
                    }
                    if (Text == "CPGS Help for To Item Code")
                    {
                        ownerForm53.PassTICValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm53.txtTOCODE.Focus();
                        this.Close();
                    }
                    #endregion

                    #region SRH
                    // For the SRH bill range, choosing the From bill moves focus to txtTOBILL, and
                    // choosing the To bill moves it to dateFRM.
                    if (Text == "From Bill for SRH")
                    {
                        ownerForm54.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm54.txtTOBILL.Focus();
                        this.Close();
                    }

                    if (Text == "To Bill for SRH")
                    {
                        ownerForm54.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm54.dateFRM.Focus();
                        this.Close();
                    }
                    #endregion
                    #region CREDIT BILL
                    // The party ledger lookup passes the values to ownerForm55 and then focuses
                    // its dateFrom picker.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        ownerForm55.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm55.dateFrom.Focus();
                        this.Close();
                    }
                    #endregion
                    #region ITEM PURCHASE
                    // The item purchase range uses PassValue for From and PassValue1 for To on
                    // ownerForm56.
                    if (Text == "Help Purchase From Item Code")
                    {
                        ownerForm56.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm56.cmbFICode.Focus();
                        this.Close();
                    }

                    if (Text == "Help Purchase To Item Code")
                    {
                        ownerForm56.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm56.cmbTICode.Focus();
                        this.Close();
                    }
                    #endregion


                    #region SRH

                    // This second SRH region handles the "(SR)" item captions for ownerForm57, not
                    // the bill captions above. From goes to cmbFICode and To to cmbTICode.
                    if (Text == "Help for From Item Code(SR)")
                    {
                        ownerForm57.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm57.cmbFICode.Focus();
                        this.Close();
                    }

                    if (Text == "Help for To Item Code(SR)")
                    {
                        ownerForm57.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm57.cmbTICode.Focus();
                        this.Close();
                    }
                    #endregion

                }

            }
            catch (SqlException sql) { sql.ToString(); }
            catch (Exception ex) { ex.ToString(); }

        }
    }
}
