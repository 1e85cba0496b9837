/*
 * Hands a code and its name, picked in the help grid, back to the form that opened this help
 * window, and picks that form by the window's caption. The click first checks that a grid cell is
 * selected. When the caption is one of the listed help titles, it copies the cached cell1 and
 * cell2 values into id and nm. It then runs the caption's own block, which calls a PassValue-style
 * method on a typed owner field, re-enables Owner, moves focus to a field on the owner and closes
 * this window. For the two stock status captions the pos field also chooses between two owner
 * forms, and any exception along the way is reported with the same prompt as an empty selection.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// The result depends on state set before the click: the caption in Text, the cached
        /// cell1/cell2 pair, pos for the stock status captions, and the owner field that the
        /// matching block uses. If that owner field or Owner is null, the NullReferenceException is
        /// handled by the catch at the end, so the user sees the selection prompt and this window
        /// stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)  //Select Button
        {
            // Both phases run inside this try, the copy into id/nm and the calls into the owner
            // forms. An exception thrown by any PassValue method, Focus call or Close therefore
            // ends the click with the "Please Select Code" message instead of leaving the handler.
            try
            {
                // With no row picked (a search that found nothing, or a cleared selection), cell1
                // and cell2 still hold an earlier row: nothing is handed back.
                if (dgvHELP.SelectedCells.Count == 0) { MessageBox.Show("Please Select Code"); return; }
                #region Customer Profile

                // Copy phase. Every region below makes the same assignment, id from cell1 and nm
                // from cell2, so the regions only group captions. Adding a caption to any one list
                // is enough to get its values copied. A caption that is in no list skips the copy,
                // and its dispatch block then passes whatever id and nm held from an earlier
                // click. The test uses string ==, so it is exact and case-sensitive: "PARTY LEDGER
                // HELP" would not match "Party Ledger Help".
                if (Text == "Customer Profile" || Text == "Customer Book Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" ||
                    Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" ||
                    Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" ||
                    Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                {
                    // Every owner call below receives id before nm, so cell1 always feeds the
                    // first argument and cell2 the second.
                    id = cell1;
                    nm = cell2;
                }
                #endregion

                #region Customer 
                // Customer captions for billing and bill handling. POS Billing and Order Booking
                // later forward only id, so for them nm is filled here but never sent on.
                if (Text == "POS Billing" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion

                #region Customer id pro
                // Order Booking forwards only id in its dispatch block, while PARTY LEDGER HELP
                // forwards both id and nm.
                if (Text == "Order Booking" || Text == "PARTY LEDGER HELP")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion

                #region Code

                // Item code lookups for entry screens and range reports. Most come in From/To
                // pairs whose dispatch blocks call two different methods on the same owner. Each
                // opening of this window therefore fills one end of a range, and the owner opens
                // it again for the other end. Help on Settlement Mode also sits in this list,
                // although it goes to its own owner.
                if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" ||
                    Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "From Item Help for Customer Wise Set Sale" ||
                    Text == "To Item Help for Customer Wise Set Sale" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" ||
                    Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" ||
                    Text== "Help for From Item Code" || Text== "Help for To Item Code" || Text == "Help for From Item Code(SR)" || Text == "Help for To Item Code(SR)" ||
                    Text== "BH Help for From Item Code" ||   Text== "BH Help for To Item Code" ||
                    Text == "CIH Help for Item Code" ||
                    Text== "CPGS Help for From Item Code" || Text== "CPGS Help for To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code" ||
                    Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" ||
                     Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status" ||
                     Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" ||
                     Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" ||
                     Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" ||
                     Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" ||
                     Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" ||
                     Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" ||
                     Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" ||
                     Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" ||
                    Text == "Help RI From Item Code" || Text == "Help RI To Item Code" ||
                    Text == "Help RI From Particular" || Text == "Help RI To Particular" ||
                    Text== "Help Purchase From Item Code" || Text== "Help Purchase To Item Code"
                    
                    )
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion

                #region Code 2
                // Category, unit and supplier lookups. The list includes the supplier field on the
                // item master and both the supplier range and the supplier-wise range reports.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Supplier Code on Item Master" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion

                #region Code 9
                // Employee lookups, plus the received-by lookup of an internal transfer. That one
                // lives here rather than with the other Transfer Internal captions.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion

                #region  id for Transfer Issue
                // Each document type's reference-number lookup has its own region from here down.
                // The assignment is identical in all of them, so merging or splitting these
                // regions does not change the behaviour.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion
                #region  id for Transfer Receipt
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion
                #region id for Transfer Internal
                if (Text == "Reference No Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion
                #region id for Purchase Entry
                // The purchase entry screen and its report share this copy. In the dispatch phase
                // they go to different owners, ownerForm28 and ownerForm44, even though both use a
                // method called PassValue3.
                if (Text == "Reference No Help for Purchase Entry" || Text== "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion
                #region Wastage
                if (Text == "Reference No Help for Wastage")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion
                #region id for Purchase Order
                if (Text == "Reference No Help for Purchase Order")
                {
                    id = cell1;
                    nm = cell2;
                }
                #endregion
                // Return reference numbers and the bill-number ranges of three reports (IU, TSR,
                // SRH) share this block without a region. For the bill captions, id carries a bill
                // number rather than an item or party code.
                if (Text == "Reference No Help for Return" || Text== "From Bill for IU" || Text== "To Bill for IU" || Text == "From Bill for TSR" || Text == "To Bill for TSR" || Text== "From Bill for SRH" || Text== "To Bill for SRH")
                {
                    id = cell1;
                    nm = cell2;
                }

                // Dispatch phase. Each block passes the values into its owner, sets Owner.Enabled,
                // focuses a control on the owner and calls Close. Owner is enabled before Focus
                // because WinForms will not move focus into a control on a disabled form. When the
                // owner field and Owner are the same form, swapping those two steps would leave
                // focus where it was. The Customer Profile path forwards only id.
                if (Text == "Customer Profile")
                {
                    ownerForm.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    Close();
                }
                // Customer Book Profile also forwards only the code, but it puts focus on the name
                // box, txtCNAME, instead of a code field.
                if (Text == "Customer Book Profile")
                {
                    ownerForm45.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm45.txtCNAME.Focus();
                    Close();
                }
                // POS Billing and the "Code" caption further down both target ownerForm1. The
                // customer path uses PassValue with id alone and focuses txtCode. The item path
                // uses PassValue1 with id and nm and moves to numericUpDown1.
                if (Text == "POS Billing")
                {
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    Close();
                }
                // Bill Modify splits the same way on ownerForm9: the customer goes through
                // PassValue (focus txtCode) and the item through PassValue1 (focus
                // numericUpDown3). Both receive id and nm.
                if (Text == "Customer Code for Bill Modify")
                {
                    ownerForm9.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    Close();
                }
                // Order Booking takes the customer through PassValue(id) here and the item through
                // PassValue1(id, nm) under the "Item Code" caption, both on ownerForm2.
                if (Text == "Order Booking")
                {
                    ownerForm2.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    Close();
                }
                // Example: with caption "Code", cell1 "A12" and cell2 "Pen", the copy phase sets
                // id to "A12" and nm to "Pen". Then ownerForm1.PassValue1("A12", "Pen") runs, the
                // owner is re-enabled, numericUpDown1 receives focus and this help window closes.
                if (Text == "Code")
                {
                    ownerForm1.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    Close();
                }
                // The change-item-code screen gets the pair through PassValue, and focus returns
                // to its item combo, cmbICode.
                if (Text == "Help for Change Item Code")
                {
                    ownerForm12.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    Close();
                }
                if (Text == "Item Code")
                {
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    Close();
                }

                if (Text == "Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    Close();
                }
                // ownerForm3 receives three kinds of lookup, told apart only by the method called.
                // PassValue2 takes the item code, PassValue1 (under "Category") the category and
                // PassValue3 (under "Supplier Code on Item Master") the supplier.
                if (Text == "Item Code Help")
                {
                    ownerForm3.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    Close();
                }
                // ownerForm42 takes four lookups for one report. PassValue2 and PassValue4 carry
                // the item range, and PassValue1 and PassValue5 (further down) carry the
                // supplier-wise range. Both item blocks focus txtFItem, and both supplier blocks
                // focus cmbFSupp.
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                // The combo item help sends the pair to ownerForm4 and returns focus to its code
                // combo.
                if (Text == "Item Code Help Combo")
                {
                    ownerForm4.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Category")
                {
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    Close();
                }
                // Settlement mode is copied with the item codes but goes to its own owner,
                // ownerForm5, focusing txtSCode.
                if (Text == "Help on Settlement Mode")
                {
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    Close();
                }


                // Category and UOM each go to their own owner form with PassValue. ownerForm8
                // serves two lookups: category through PassValue and supplier through PassValue1.
                if (Text == "Help on Category Code")
                {
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    Close();
                }
                if (Text == "Help on UOM Code")
                {
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    Close();
                }
                if (Text == "Help for Category Code")
                {
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Supplier Code on Item Master")
                {
                    ownerForm3.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    Close();
                }
                // ownerForm10 serves three customer lookups: PassValue for bill operation,
                // PassValue1 for cancellation and PassCustCode for undo. Cancellation moves focus
                // to the bill id box rather than the customer code.
                if (Text == "Customer Code for Bill Operation")
                {
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    Close();
                }
                // The undo path re-enables the owner and closes without calling Focus on any owner
                // control.
                if (Text == "Customer Code help for Undo Bill")
                {
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    Close();
                }
                // Bill refund takes the item pair through PassValue and returns to txtCode on
                // ownerForm11.
                if (Text == "Item Code for Bill Refund")
                {
                    ownerForm11.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    Close();
                }
                // The reference-number lookup in the customer copy group ends on ownerForm13's
                // txtRefNo.
                if (Text == "Help for Reference No")
                {
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    Close();
                }

                // AR settlement takes the supplier through PassValue and the customer through
                // PassValue1, and each returns to its own code box on ownerForm14.
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    Close();
                }
                // From/To item pair on ownerForm20. Each opening fills one end through PassValue
                // or PassValue1, and focus goes to the matching combo.
                if (Text == "Help for From Item Code")
                {
                    ownerForm20.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help for To Item Code")
                {
                    ownerForm20.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    Close();
                }
                // The physical stock entry takes the item through PassValue and returns to
                // txtCode.
                if (Text == "Help for Physical Stock")
                {
                    ownerForm15.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    Close();
                }
                // The MRN block, like Gate Entry after it, passes both values and closes without
                // focusing any owner control.
                if (Text == "Help for MRN")
                {
                    MRN f = new MRN();
                    ownerForm16.PassValue(id, nm);
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    ownerForm17.PassValue(id, nm);
                    Owner.Enabled = true;
                    Close();
                }
                // ownerForm18 (wastage) takes the item through PassValue, the reference number
                // through PassValue2 and the employee through PassValue1 (under "Help for
                // Employee"). Each lands focus on its own control.
                if (Text == "Help for Wastage")
                {
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    ownerForm18.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    Close();
                }
                // ownerForm19 follows the same pattern: PassValue for the item, PassValue1 for the
                // supplier under "Help for Supplier", and PassValue2 for the reference number.
                if (Text == "Help for Return")
                {
                    ownerForm19.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Employee")
                {
                    ownerForm18.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    Close();
                }
                if (Text == "Help for Supplier")
                {
                    ownerForm19.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    ownerForm19.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    Close();
                }
                // Bar printing sends the start code through PassValue into textBox1's side and the
                // end code through PassValueToCode, focusing textBox2.
                if (Text == "Help for Bar Printing")
                {
                    ownerForm21.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    Close();
                }
                if (Text == "Help for Bar Printing To Code")
                {
                    ownerForm21.PassValueToCode(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox2.Focus();
                    Close();
                }

                #region    Transfer Internal
                // For an internal transfer, the item, the received-by person and the reference
                // number go through PassValue, PassValue1 and PassValue2 of ownerForm22.
                if (Text == "Help for Transfer Internal")
                {
                    ownerForm22.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    ownerForm22.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    ownerForm22.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    Close();
                }
                #endregion  
                #region    Transfer Receipt
                // Transfer Receipt and Transfer Issue below each use PassValue for the item and
                // PassValue1 for the reference number. Issue moves focus to numericUpDown1 after
                // the item.
                if (Text == "Help for Transfer Receipt")
                {
                    ownerForm23.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    ownerForm23.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    Close();
                }
                #endregion
                #region Transfer Issue
                if (Text == "Help for Transfer Issue")
                {
                    ownerForm24.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    ownerForm24.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    Close();
                }
                #endregion
                #region customer  wise sale
                // A From/To customer pair for the customer-wise sale report, then a single
                // customer for the ledger on ownerForm26.
                if (Text == "From Customer Help")
                {
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    Close();
                }
                if (Text == "To Customer Help")
                {
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    Close();
                }
                if (Text == "Customer Ledger Help")
                {
                    ownerForm26.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    Close();
                }
                #endregion
                #region Purchase Order
                // The purchase order takes four lookups on ownerForm27: PassValue to PassValue3
                // for supplier, employee, item and reference number. After the item, focus goes to
                // txtRate.
                if (Text == "Supplier Help for Purchase Order")
                {
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Order")
                {
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    Close();
                }
                # endregion
                #region Purchase Entry
                // Purchase entry uses PassValue, PassValue2 and PassValue3 on ownerForm28 for
                // supplier, item and reference number. After the item, focus again goes to
                // txtRate.
                if (Text == "Supplier Help for Purchase Entry")
                {
                    ownerForm28.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Entry")
                {
                    ownerForm28.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    ownerForm28.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    Close();
                }
                  // The report variant of the purchase entry reference number goes to ownerForm44
                  // and focuses cmbRefNo.
                  if (Text == "Reference No Help for Purchase Entry Report")
                {
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.cmbRefNo.Focus();
                    Close();
                }
                #endregion
                #region stock status
                // Two reports share this caption, so pos picks the owner: "Stock Status" routes to
                // ownerForm29 and "Stock Status On Sale Rate" to ownerForm43, both through
                // PassValue1. If pos matches neither string, nothing is passed, Owner.Enabled is
                // left untouched and this window stays open.
                if (Text == "From Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        Close();
                    }
                }
                // The upper end of the range is routed by pos the same way, with PassValue2 on
                // whichever owner matches.
                if (Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        ownerForm29.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        Close();
                    }
                }
                #endregion
                #region qty on hand
                // The range reports from here on follow one pattern. The From caption calls the
                // lower method (PassValue, or PassValue1 on owners whose methods start at 1), the
                // To caption calls the next one, and each focuses its own from or to control.
                if (Text == "From Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    Close();
                }

                #endregion
                #region stock  item
                // Stock item range on ownerForm31, with focus on cmbfrmCode or cmbtoCode.
                if (Text == "From Code Help for Stock Item")
                {
                    ownerForm31.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    Close();
                }

                #endregion
                #region stock  Register
                // Stock register range on ownerForm32, same pattern.
                if (Text == "From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    Close();
                }

                #endregion
                #region sale purchase consolidate
                // Sale/purchase consolidation takes an item range on ownerForm33.
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    Close();
                }
                #endregion
                #region transaction checklist
                // The checklist owner, ownerForm34, takes two ranges through four methods:
                // PassValue and PassValue1 for suppliers, PassValue2 and PassValue3 for items.
                if (Text == "From Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    Close();
                }

                #endregion
                #region Purchase Supplier
                // ownerForm35's supplier range (PassValue1/PassValue2) is split by ownerForm42's
                // supplier-wise blocks. The To Supplier Code block comes last, and the order of
                // these blocks does not change the result.
                if (Text == "Help on From Supplier Code")
                {
                    ownerForm35.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    Close();
                }
                if (Text == "Help on From Supplier Wise Code")
                {
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Wise Code")
                {
                    ownerForm42.PassValue5(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                    ownerForm35.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    Close();
                }
                #endregion
                #region Item wise ledger
                // Item-wise ledger range on ownerForm36.
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    Close();
                }
                #endregion
                #region stock status on dadte
                // Stock status on date starts its methods at PassValue1 for the lower code and
                // PassValue2 for the upper.
                if (Text == "From Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    Close();
                }
                #endregion
                #region gift voucher
                // Gift voucher customer range: PassValue for the first customer, PassValue1 for
                // the last, on ownerForm38.
                if (Text == "Cust Code Help For GC")
                {
                    ownerForm38.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    Close();
                }
                #endregion
                #region item quantity
                // Both item quantity blocks end with focus on cmbToItem. After the lower end is
                // picked, the cursor sits on the upper-end control.
                if (Text == "From Item Help for Item Quantity")
                {
                    ownerForm39.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                if (Text == "To Item Help for Item Quantity")
                {
                    ItemQuantity f = new ItemQuantity();
                    ownerForm39.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }

                #endregion
                #region customer amount
                // Customer amount range on ownerForm40, focusing cmbFrmCust or cmbToCust.
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    Close();
                }
                #endregion
                #region Item Utilization
                // Bill-number ranges for item utilization, then for the TSR report, fill
                // cmbFrmBill or cmbToBill on their owners.
                if(Text=="From Bill for IU")
                {
                    ownerForm46.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbFrmBill.Focus();
                    Close();
                }
                if (Text == "To Bill for IU")
                {
                    ownerForm46.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbToBill.Focus();
                    Close();
                }
                #endregion
                #region Sale Export
                 if (Text == "From Bill for TSR")
                {
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFrmBill.Focus();
                    Close();
                }
                if (Text == "To Bill for TSR")
                {
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbToBill.Focus();
                    Close();
                }
                #endregion

                #region Receipt Issue Entry
                // In Receipt Issue Entry, the "Particular" captions call the same methods and
                // focus the same combos as the item-code captions. ownerForm49 therefore receives
                // both kinds of selection on one path.
                if (Text == "Help RI From Item Code")
                {
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    Close();
                }
                if (Text == "Help RI To Item Code")
                {
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    Close();
                }

                if (Text == "Help RI From Particular")
                {
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    Close();
                }
                if (Text == "Help RI To Particular")
                {
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    Close();
                }
                #endregion
                #region Customer wise Set Sale Report
                // The customer-wise set sale report takes an item range into txtFCODE and
                // txtTCODE.
                if (Text == "From Item Help for Customer Wise Set Sale")
                {
                    ownerForm50.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm50.txtFCODE.Focus();
                    Close();
                }
                if (Text == "To Item Help for Customer Wise Set Sale")
                {
                    ownerForm50.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm50.txtTCODE.Focus();
                    Close();
                }
                #endregion

                #region Bill History
                // Bill history item range on ownerForm51.
                if (Text == "BH Help for From Item Code")
                {
                    ownerForm51.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm51.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "BH Help for To Item Code")
                {
                    ownerForm51.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm51.cmbToCode.Focus();
                    Close();
                }
                #endregion

                #region Child Item History
                // Child item history takes a single item code, so it has only one caption.
                if (Text == "CIH Help for Item Code")
                {
                    ownerForm52.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.cmbItemCode.Focus();
                    Close();
                }
                #endregion
                #region Product Group Sale Report
                // ownerForm53 uses the named methods PassFICValue and PassTICValue instead of
                // numbered ones.
                if (Text == "CPGS Help for From Item Code")
                {
                    ownerForm53.PassFICValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm53.txtFROMCODE.Focus();
                    Close();
                }
                if (Text == "CPGS Help for To Item Code")
                {
                    ownerForm53.PassTICValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm53.txtTOCODE.Focus();
                    Close();
                }
                #endregion
                #region HSN Sale Report
                // The SRH bill range moves focus forward: after the lower bill it goes to
                // txtTOBILL, and after the upper bill to dateFRM.
                if (Text == "From Bill for SRH")
                {
                    ownerForm54.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm54.txtTOBILL.Focus();
                    Close();
                }
                if (Text == "To Bill for SRH")
                {
                    ownerForm54.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm54.dateFRM.Focus();
                    Close();
                }
                #endregion
                #region PARTY LEDGER
                // The party ledger passes the pair and continues to the dateFrom picker on
                // ownerForm55.
                if (Text == "PARTY LEDGER HELP")
                {
                    ownerForm55.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm55.dateFrom.Focus();
                    Close();
                }
                #endregion
                #region Item PURCHASE REPORT
                // Item purchase report range on ownerForm56, using the same control names as
                // ownerForm57 below.
                if (Text == "Help Purchase From Item Code")
                {
                    ownerForm56.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm56.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                    ownerForm56.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm56.cmbTICode.Focus();
                    Close();
                }
                #endregion
                #region Item Sale Return Report
                // Sale return report range. The "(SR)" suffix is part of the caption and must
                // match exactly, or the copy and the dispatch are both skipped.
                if (Text == "Help for From Item Code(SR)")
                {
                    ownerForm57.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help for To Item Code(SR)")
                {
                    ownerForm57.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    Close();
                }
                #endregion
            }
            catch (Exception ae) { ae.ToString(); MessageBox.Show("Please Select Code"); }
        }
    }
}
