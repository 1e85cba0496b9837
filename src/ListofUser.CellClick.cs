/*
 * Routes a row picked in the lookup grid back to whichever form opened this dialog, using the
 * dialog's Text as the routing key. The handler runs in two phases. First, a run of title lists
 * copies cell1 into id and cell2 into nm. Then one block per title calls a PassValue-style method
 * on a particular ownerForm field, re-enables Owner, moves focus to a control on that form and
 * closes the dialog. The opening code must therefore set the title to one of the exact strings
 * checked here and fill the matching ownerForm field. For the two stock status titles, it must
 * also set pos to pick between two report forms.
 */
using Microsoft.SqlServer.Management.Smo.Agent;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using static System.Configuration.ApplicationSettingsBase;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Handles a click on a grid cell by using the dialog's own window title to decide which
        /// opening form gets the picked code and name. Titles are compared with the string ==
        /// operator, so a match must be exact, including case and spacing. A title that matches no
        /// block below leaves the dialog open.
        /// </summary>
        private void dgvHELP_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception thrown by an opening form's PassValue method, or by a focus call, ends
            // the handler at that point. The dialog is then left open, and its owner may still be
            // disabled.
            try
            {                
                    // These condition blocks only copy the chosen cell values into id and nm. The
                    // hand-off blocks further down read those two fields. So a title that appears
                    // in a hand-off block but in none of these lists sends whatever id and nm
                    // already held.
                    if (Text == "Customer Profile" || Text == "Customer Book Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text== "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Every list below makes the same pairing, cell1 into id and cell2 into
                        // nm. Swapping the pair in one list alone would give those titles a
                        // different code and name order from all the others.
                        id = cell1;
                        // nm is set here even for titles like Customer Profile whose hand-off
                        // passes only id, so nm keeps that value until a later assignment
                        // overwrites it.
                        nm = cell2;
                    }
                    // Every list gets the same assignment. The lists are split only by which part
                    // of the system opened the dialog, so adding a title to any one of them has
                    // the same effect.
                    if (Text == "POS Billing" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No")
                    { id = cell1; nm = cell2; }
                    // Order Booking passes only id in its hand-off, while PARTY LEDGER HELP passes
                    // both id and nm. Both still need this assignment so the hand-off reads the
                    // current pick and not an earlier one.
                    if (Text == "Order Booking" || Text == "PARTY LEDGER HELP") { id = cell1; nm = cell2; }
                    // This is the item-code group. A new item lookup title needs an entry here as
                    // well as its own hand-off block below.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || 
                        Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" 
                        || Text == "Item Code for Bill Refund" || Text == "From Item Help for Customer Wise Set Sale" || Text == "To Item Help for Customer Wise Set Sale" 
                        || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" 
                        || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" 
                        || Text == "Help for From Item Code(SR)" || Text == "Help for To Item Code(SR)"
                        || Text == "BH Help for From Item Code" || Text == "BH Help for To Item Code" 
                        || Text=="CIH Help for Item Code" || Text== "CPGS Help for From Item Code" || Text== "CPGS Help for To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code"
                        || Text== "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry"
                        || Text== "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand"
                        || Text== "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text== "From Code Help for Stock Register" || Text == "To Code Help for Stock Register"
                        || Text== "From Item Code Help For CheckList" || Text== "To Item Code Help For CheckList" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity"
                        || Text== "Help RI From Item Code" || Text== "Help RI To Item Code" || Text== "Help RI From Particular" || Text== "Help RI To Particular" 
                        || Text== "Help Purchase From Item Code" ||   Text== "Help Purchase To Item Code")

                    {
                        // Some item-style titles that have hand-off blocks below are in none of
                        // these lists, such as "From Code Help for Item Wise Ledger" and "From
                        // Item Code Help For Sale/Purchase". Their blocks pass id and nm as they
                        // stood before this click.
                        id = cell1; nm = cell2;
                    }
                    // Category, unit of measure and supplier titles share the same assignment as
                    // the item group.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code"
                        || Text == "Help for Category Code" || Text == "Help on Supplier Code" ||
                        Text == "Supplier Code on Item Master" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order"
                        || Text=="Supplier Help for Purchase Entry")            
                    {
                        // The checklist supplier titles, "Help on From Supplier Code" and the
                        // supplier-wise titles are not in this list or any other. Their hand-off
                        // blocks read id and nm as left by an earlier assignment.
                        id = cell1; nm = cell2;
                    }
                    // The employee titles and the title for the received-by field on internal
                    // transfer are grouped together here.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text== "Received Help for Transfer Internal") { id = cell1; nm = cell2; }
                    // Transfer issue and transfer receipt use the wording "Help Ref No for ...",
                    // while internal transfer uses "Reference No Help for ...". The opening form's
                    // title must use exactly the wording checked here and in the matching hand-off
                    // block.
                    if(Text== "Help Ref No for Transfer Issue")
                {
                    id = cell1; nm = cell2;
                }
                    if(Text== "Help Ref No for Transfer Receipt")
                {
                    id = cell1; nm = cell2;
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    id = cell1; nm = cell2;
                }
                // The report title only adds " Report" to the end. It still reaches ownerForm44
                // and not ownerForm28, because the hand-off blocks compare the full string.
                if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report") { id = cell1; nm = cell2; }
                // The wastage form gets two separate lookups. This reference-number title goes to
                // PassValue2 below, while "Help for Wastage" from the item list goes to PassValue.
                if(Text== "Reference No Help for Wastage") { id = cell1; nm = cell2; }
                // Purchase order reference picks go to PassValue3 on ownerForm27, the
                // highest-numbered of that form's four hand-off methods.
                if (Text == "Reference No Help for Purchase Order") { id = cell1; nm = cell2; }
                // The bill-range titles share the reference-number assignment. Their hand-off
                // blocks fill "from" and "to" bill fields on the opening forms.
                if(Text== "Reference No Help for Return" || Text == "From Bill for IU" || Text == "To Bill for IU"
                    || Text== "From Bill for TSR" || Text == "To Bill for TSR" || Text== "From Bill for SRH" || Text == "To Bill for SRH") { id = cell1; nm = cell2; }

                // From here on, each title is matched by its own block. Every block calls the
                // owner form's PassValue method first and closes last, so the owner already has
                // the values when this dialog goes away.
                if (Text == "Customer Profile")
                {
                    // Only id is passed, so the picked name never reaches this form. If ownerForm
                    // is null, the call throws, the general catch below swallows the exception and
                    // the click seems to do nothing.
                    ownerForm.PassValue(id);
                    // The owner form is disabled while the dialog is open. It is re-enabled before
                    // the focus call because a control on a disabled form cannot take focus, and
                    // Focus would then do nothing.
                    this.Owner.Enabled = true;
                    // This moves the cursor to the field that takes the picked customer code, so
                    // the user can carry on typing there.
                    ownerForm.cmbCustCode.Focus();
                    // Close ends this dialog. The later title checks still run, but no other block
                    // matches, because Text keeps its value and every title is distinct.
                    Close();
                }
                // Like Customer Profile, Customer Book Profile passes id alone. Focus then moves
                // to the name box txtCNAME rather than to a code box.
                if (Text == "Customer Book Profile")
                {
                    ownerForm45.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm45.txtCNAME.Focus();
                    Close();
                }
                // POS Billing and the "Code" title both target ownerForm1. The method tells them
                // apart: PassValue with id only for the customer, and PassValue1 with id and nm
                // for an item.
                if (Text == "POS Billing")
                {
                    ownerForm1.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    Close();
                }if(Text== "Customer Code for Bill Modify")
                {
                    // Bill modify also has two lookups on ownerForm9. The customer pick uses
                    // PassValue here and the item pick uses PassValue1 further down, both with id
                    // and nm.
                    ownerForm9.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    Close();
                }
                if (Text == "Order Booking")
                {
                    // Order Booking sends id only through PassValue. The "Item Code" title later
                    // uses PassValue1 on the same ownerForm2 and sends both values.
                    ownerForm2.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    Close();
                }
                // "Code" and "Item Code" are separate titles. "Code" goes to the billing form and
                // "Item Code" goes to the order booking form, each with its own field for quantity
                // entry.
                if (Text == "Code")
                {
                    ownerForm1.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    Close();
                }
                // This block sits between "Code" and "Item Code", but block order does not affect
                // the result because at most one title can match. Owner without "this." is the
                // same property that the other blocks write.
                if (Text == "Help for Change Item Code")
                {
                    ownerForm12.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    Close();
                }
                if (Text == "Item Code")
                {
                    ownerForm2.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    Close();
                }
                // The bill modify item pick focuses ownerForm9.numericUpDown3. It has the same
                // control name as on ownerForm2, but it is a field on a different form.
                if (Text == "Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    Close();
                }
                
                // ownerForm3 receives three lookups: item code through PassValue2, category
                // through PassValue1 and supplier through PassValue3. The method number therefore
                // does not follow the order of the blocks.
                if (Text == "Item Code Help")
                {
                    ownerForm3.PassValue2(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    Close();
                }
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    // ownerForm42 receives four lookups: item from and to through PassValue2 and
                    // PassValue4, and supplier from and to through PassValue1 and PassValue5.
                    ownerForm42.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                // The "to" lookup passes its values through PassValue4, but it focuses the same
                // "from" item field as the block above.
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                // The combo title targets ownerForm4, not ownerForm3, even though both titles
                // begin with "Item Code Help". Exact matching keeps them apart.
                if (Text == "Item Code Help Combo")
                {
                    ownerForm4.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    Close();
                }
                // "Category" is a separate title from "Help on Category Code" and "Help for
                // Category Code", which go to ownerForm6 and ownerForm8.
                if (Text == "Category")
                {
                    ownerForm3.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    Close();
                }
                // Settlement mode is in the item-code list above, so it gets the same id and nm
                // pairing as items before PassValue sends both to ownerForm5.
                if (Text == "Help on Settlement Mode")
                {
                    ownerForm5.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    Close();
                }
                if (Text == "Help on Category Code")
                {
                    ownerForm6.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    Close();
                }
                // The unit of measure pick goes to ownerForm7 and lands on the combo box
                // cmbUOMCode, not on a text box.
                if (Text == "Help on UOM Code")
                {
                    ownerForm7.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    Close();
                }
                // ownerForm8 takes both a category pick here and a supplier pick in the next
                // block, split between PassValue and PassValue1.
                if (Text == "Help for Category Code")
                {
                    ownerForm8.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    ownerForm8.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    Close();
                }
                // A supplier picked from the item master goes to ownerForm3 through PassValue3.
                // "Help on Supplier Code" goes to ownerForm8 instead, though the two titles differ
                // only in wording.
                if (Text == "Supplier Code on Item Master")
                {
                    ownerForm3.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Operation")
                {
                    // ownerForm10 serves three lookups: bill operation through PassValue,
                    // cancellation through PassValue1 and undo through PassCustCode.
                    ownerForm10.PassValue(id,nm);
                    this.Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    ownerForm10.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    // Cancellation moves focus to txtBCId and not to a customer code box, although
                    // the values passed come from the customer list.
                    ownerForm10.txtBCId.Focus();
                    Close();

                }
                // For undoing a bill, the code and name are passed without moving focus to any
                // field.
                if(Text== "Customer Code help for Undo Bill")
                {
                    ownerForm10.PassCustCode(id, nm);
                    this.Owner.Enabled = true;
                    Close();
                }
                if (Text == "Item Code for Bill Refund")
                {
                    // Refund titles are in the item-code list, so id and nm hold the item pick
                    // before PassValue sends both to ownerForm11.
                    ownerForm11.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Reference No")
                {
                    // "Help for Reference No" is grouped with the customer titles in the
                    // assignment phase, but its hand-off fills ownerForm13's reference field.
                    ownerForm13.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    // ownerForm14 takes supplier picks through PassValue and customer picks
                    // through PassValue1. The two titles differ only in their first word, so the
                    // exact wording decides which field is filled.
                    ownerForm14.PassValue(id,nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    Close();
                }

                if (Text == "Customer Code Help for AR Settlement")
                {
                    ownerForm14.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    Close();
                }
                if (Text == "Help for From Item Code")
                {
                    // ownerForm20 gets both ends of a range: PassValue for the from code and
                    // PassValue1 for the to code, each focusing its own combo box.
                    ownerForm20.PassValue( id, nm);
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
                if (Text == "Help for Physical Stock")
                {
                    // Physical stock picks go through PassValue and then focus txtCode on
                    // ownerForm15.
                    ownerForm15.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for MRN")
                {
                    MRN m = new MRN();
                    // This block and the Gate Entry block make no Focus call, so no field on
                    // ownerForm16 or ownerForm17 is chosen for the user after the dialog closes.
                    ownerForm16.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    GateEntry m = new GateEntry();
                    ownerForm17.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Wastage")
                {
                    Wastage w = new Wastage();
                    // Wastage item picks move focus to numericUpDown1 instead of a text box.
                    ownerForm18.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    // Counting "Help for Employee" below, ownerForm18 receives three lookups: item
                    // through PassValue, employee through PassValue1 and reference number through
                    // PassValue2.
                    ownerForm18.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Return")
                {
                    // ownerForm19 also takes three lookups: item through PassValue, supplier
                    // through PassValue1 and reference number through PassValue2.
                    ownerForm19.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Employee")
                {
                    ownerForm18.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    Close();
                }
                if (Text == "Help for Supplier")
                {
                    ownerForm19.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    ownerForm19.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Bar Printing")
                {
                    // Bar printing uses two different method names, PassValue and PassValueToCode,
                    // for the two ends of its code range, and focuses textBox1 and textBox2 in
                    // turn.
                    ownerForm21.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    Close();
                }
                if (Text == "Help for Bar Printing To Code")
                {
                    ownerForm21.PassValueToCode(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm21.textBox2.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Internal")
                {
                    // ownerForm22 takes item, received-by and reference picks through PassValue,
                    // PassValue1 and PassValue2. The received-by title is filled from the employee
                    // list above.
                    ownerForm22.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    ownerForm22.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    Close();
                }
                if(Text== "Reference No Help for Transfer Internal")
                {
                    ownerForm22.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    Close();
                }
                if(Text== "Help for Transfer Receipt")
                {
                    // Receipt uses PassValue for items and PassValue1 for reference numbers. Issue
                    // on ownerForm24 below follows the same split.
                    ownerForm23.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    Close();
                }
                if(Text== "Help Ref No for Transfer Receipt")
                {
                    ownerForm23.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    Close();
                }
                if(Text== "Help for Transfer Issue")
                {
                    // Issue item picks move focus to numericUpDown1 rather than to the item code
                    // field.
                    ownerForm24.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    Close();
                }
                if(Text== "Help Ref No for Transfer Issue")
                {
                    ownerForm24.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    Close();
                }
                if(Text== "From Customer Help")
                {
                    // Both the from and to customer picks land on ownerForm25, split between
                    // PassValue and PassValue1. Both titles are in the first customer list.
                    ownerForm25.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    Close();
                }
                if (Text == "To Customer Help")
                {
                    ownerForm25.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    Close();
                }
                if(Text== "Customer Ledger Help")
                {
                    // The ledger lookup is in the first customer list, so id and nm hold the
                    // customer pair when PassValue runs.
                    ownerForm26.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    Close();
                }
                if(Text== "Supplier Help for Purchase Order")
                {
                    // ownerForm27 has four hand-offs, PassValue to PassValue3, for supplier,
                    // employee, item and reference number in that order.
                    ownerForm27.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    Close();
                }
                if(Text== "Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    Close();
                }
                if(Text== "Item Help for Purchase Order")
                {
                    // Item picks for the purchase order move focus to txtRate, past the code
                    // field.
                    ownerForm27.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    Close();
                }
                if(Text== "Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    Close();
                }
                if(Text== "Supplier Help for Purchase Entry")
                {
                    // ownerForm28 uses PassValue for supplier, PassValue2 for item and PassValue3
                    // for reference number. This is the same numbering as on ownerForm27, without
                    // PassValue1.
                    ownerForm28.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    Close();
                }
                if(Text== "Item Help for Purchase Entry")
                {
                    // As with the purchase order, an item pick on purchase entry moves focus to
                    // txtRate.
                    ownerForm28.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    Close();
                }
                if(Text== "Reference No Help for Purchase Entry")
                {
                    ownerForm28.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    Close();
                }
                if(Text== "Reference No Help for Purchase Entry Report")
                {
                    // The report form receives the pick through PassValue3 and focuses the combo
                    // box cmbRefNo instead of a text box.
                    ownerForm44.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm44.cmbRefNo.Focus();
                    Close();
                }
                if(Text== "From Item Help for Stock Status")
                {
                    // Two report forms share this title. The pos field decides which one receives
                    // the values. If pos matches neither "Stock Status" nor "Stock Status On Sale
                    // Rate", nothing is passed and the dialog stays open.
                    if(pos== "Stock Status")
                    {
                        // With pos set to "Stock Status", ownerForm29 gets the from value. The
                        // Close in this branch does not stop the next pos check, which cannot
                        // match because pos holds a different literal.
                        ownerForm29.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        Close();
                    }
                    if(pos== "Stock Status On Sale Rate")
                    {
                        // For example, pos "Stock Status On Sale Rate" fails the first test and
                        // passes this one, so ownerForm43 is used. pos "stock status" in lower
                        // case passes neither test.
                        ownerForm43.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        Close();
                    }
                }
                // This uses the same pos routing as the "from" lookup, but it calls PassValue2 and
                // moves focus to the "to" field.
                if(Text== "To Item Help for Stock Status")
                {
                    if(pos== "Stock Status")
                    {
                        // The to end follows the same split, with PassValue2 on ownerForm29 or
                        // ownerForm43 depending on pos.
                        ownerForm29.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        Close();
                    }
                    if(pos== "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        Close();
                    }
                }
                if(Text== "From Code Help for Quantity on Hand")
                {
                    // Quantity on hand uses PassValue and PassValue1 on ownerForm30 for the two
                    // ends of its range.
                    ownerForm30.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    Close();
                }
                if(Text== "To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    Close();
                }
                if(Text== "From Code Help for Stock Item")
                {
                    // Stock item ranges go to ownerForm31 and stock register ranges to
                    // ownerForm32. Each form uses the same PassValue and PassValue1 split for from
                    // and to.
                    ownerForm31.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    Close();
                }
                if(Text== "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    Close();
                }
                if(Text== "From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    Close();
                }
                if(Text== "To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    Close();
                }
                if(Text== "From Item Code Help For Sale/Purchase")
                {
                    // This title is in none of the assignment lists, so ownerForm33 receives id
                    // and nm as they stood before this click. The same holds for the to title
                    // below.
                    ownerForm33.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    Close();
                }
                if(Text== "To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    Close();
                }
                if(Text== "From Supplier Code Help For CheckList")
                {
                    // The two supplier checklist titles are also missing from the lists, while the
                    // two item checklist titles are present. So only the item ends carry the
                    // current pick.
                    ownerForm34.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    // ownerForm34 has four hand-offs, PassValue to PassValue3, covering supplier
                    // from, supplier to, item from and item to.
                    ownerForm34.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    Close();
                }
                if(Text== "Help on From Supplier Code")
                {
                    // "Help on From Supplier Code" and "Help on To Supplier Code" are in no list,
                    // so ownerForm35 gets id and nm from an earlier assignment.
                    ownerForm35.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    Close();
                }
                // The supplier-wise titles, "from" and "to", call PassValue1 and PassValue5, and
                // both focus the "from" supplier field.
                if(Text== "Help on From Supplier Wise Code")
                {
                    ownerForm42.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if(Text== "Help on To Supplier Wise Code")
                {
                    // The to end of the supplier-wise range goes through PassValue5, which is not
                    // the PassValue4 used for the to end of the item range on the same form.
                    ownerForm42.PassValue5(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if(Text== "Help on To Supplier Code")
                {
                    ownerForm35.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    Close();
                }
                if(Text== "From Code Help for Item Wise Ledger")
                {
                    // The item wise ledger titles, from and to, are in no list, so ownerForm36
                    // gets id and nm as they already stood.
                    ownerForm36.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    Close();
                }
                if(Text== "To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    Close();
                }
                if(Text== "From Code Help for Stock Status on Date")
                {
                    // The stock status on date titles are in no list either. ownerForm37's from
                    // end is filled through PassValue1 here.
                    ownerForm37.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    Close();
                }
                // Both stock-status-on-date titles call PassValue1. Only the field that gets focus
                // differs.
                if(Text== "To Code Help for Stock Status on Date")
                {
                    // The to end is filled through PassValue2, and focus goes to cmbtoCode.
                    ownerForm37.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    Close();
                }
                if(Text== "Cust Code Help For GC")
                {
                    // ownerForm38 splits the from and to customer between PassValue and
                    // PassValue1. Both titles are in the first customer list.
                    ownerForm38.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    Close();
                }
                if(Text== "Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    Close();
                }
                // Both item-quantity lookups move focus to the "to" item field, even though the
                // "from" lookup passes its values through PassValue.
                if(Text== "From Item Help for Item Quantity")
                {
                    // The from pick for ownerForm39 goes through PassValue, and PassValue1 in the
                    // next block serves the to pick.
                    ownerForm39.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                if(Text== "To Item Help for Item Quantity")
                {
                    ownerForm39.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                if(Text== "Cust Code Help For FCUSTAMT")
                {
                    // The ownerForm40 customer range sends the "FCUSTAMT" title through PassValue
                    // to cmbFrmCust and the "TCUSTAMT" title through PassValue1 to cmbToCust.
                    ownerForm40.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    Close();
                }
                if(Text== "Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    Close();
                }
                if(Text== "From Bill for IU")
                {
                    // The IU, TSR and SRH bill titles are in the reference-number list. So id and
                    // nm hold the picked bill before PassValue or PassValue1 runs on ownerForm46,
                    // ownerForm47 or ownerForm54.
                    ownerForm46.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm46.cmbFrmBill.Focus();
                    Close();
                }
                if(Text== "To Bill for IU")
                {
                    ownerForm46.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm46.cmbToBill.Focus();
                    Close();
                }
                if(Text== "From Bill for TSR")
                {
                    ownerForm47.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm47.cmbFrmBill.Focus();
                    Close();
                }
                if(Text== "To Bill for TSR")
                {
                    ownerForm47.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm47.cmbToBill.Focus();
                    Close();
                }
                if(Text== "Help RI From Item Code")
                {
                    // ownerForm49's code titles are in the item list. PassValue fills the from end
                    // and PassValue1 the to end.
                    ownerForm49.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    Close();
                }
                if(Text== "Help RI To Item Code")
                {
                    ownerForm49.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    Close();
                }
                // The particular-based lookups reuse the item-code methods and fields of the same
                // form. So they overwrite the same "from" and "to" item values.
                if(Text== "Help RI From Particular")
                {
                    ownerForm49.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    Close();
                }
                if(Text== "Help RI To Particular")
                {
                    ownerForm49.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    Close();
                }
                if(Text== "From Item Help for Customer Wise Set Sale")
                {
                    // ownerForm50's from and to item picks move focus to txtFCODE and txtTCODE
                    // respectively.
                    ownerForm50.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm50.txtFCODE.Focus();
                    Close();
                }
                if(Text== "To Item Help for Customer Wise Set Sale")
                {
                    ownerForm50.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm50.txtTCODE.Focus();
                    Close();
                }

                if(Text== "BH Help for From Item Code")
                {
                    // The BH titles reach ownerForm51 with the usual split of PassValue for from
                    // and PassValue1 for to.
                    ownerForm51.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm51.cmbFrmCode.Focus();
                    Close();
                }
                if(Text== "BH Help for To Item Code")
                {
                    ownerForm51.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm51.cmbToCode.Focus();
                    Close();
                }
                if(Text== "CIH Help for Item Code")
                {
                    // The CIH title has a single hand-off on ownerForm52, with no matching to
                    // title.
                    ownerForm52.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm52.cmbItemCode.Focus();
                    Close();
                }
                if(Text== "CPGS Help for From Item Code")
                {
                    // ownerForm53 uses its own method names, PassFICValue and PassTICValue, for
                    // the from and to codes, not the PassValue family.
                    ownerForm53.PassFICValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm53.txtFROMCODE.Focus();
                    Close();
                }
                if(Text== "CPGS Help for To Item Code")
                {
                    ownerForm53.PassTICValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm53.txtTOCODE.Focus();
                    Close();
                }
                if(Text== "From Bill for SRH")
                {
                    ownerForm54.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    // After the "from" bill is chosen, focus moves on to the "to" bill field.
                    // After the "to" bill is chosen, focus moves on to the start-date field.
                    ownerForm54.txtTOBILL.Focus();
                    Close();
                }
                if(Text== "To Bill for SRH")
                {
                    ownerForm54.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm54.dateFRM.Focus();
                    Close();
                }
                if(Text== "PARTY LEDGER HELP")
                {
                    // The party ledger pick moves focus to dateFrom, so the next input the user
                    // meets is a date rather than the code.
                    ownerForm55.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm55.dateFrom.Focus();
                    Close();
                }
                if(Text== "Help Purchase From Item Code")
                {
                    // ownerForm56 and ownerForm57 both focus controls named cmbFICode and
                    // cmbTICode, but these are separate fields on separate forms.
                    ownerForm56.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbFICode.Focus();
                    Close();
                }
                if(Text== "Help Purchase To Item Code")
                {
                    ownerForm56.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbTICode.Focus();
                    Close();
                }
                if(Text== "Help for From Item Code(SR)")
                {
                    // The "(SR)" suffix, brackets included, is part of the title and must match
                    // exactly. Without it, the title "Help for From Item Code" routes to
                    // ownerForm20 instead.
                    ownerForm57.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    Close();
                }
                if(Text== "Help for To Item Code(SR)")
                {
                    ownerForm57.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    Close();
                }
            }
            catch (SqlException srvEx)
            {
                // The exception text is built but not kept, so a database error during the
                // hand-off shows nothing to the user.
                srvEx.ToString();
            }
            catch (Exception ex)
            {
                // Other exceptions are handled the same way, with nothing shown and nothing
                // logged.
                ex.ToString();
            }
        }
    }
}
