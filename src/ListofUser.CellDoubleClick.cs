/*
 * Sends the row picked in this lookup grid back to the form that opened it. On double-click, a
 * first chain of caption tests copies cell1 and cell2 into id and nm. A second chain then finds
 * the one block for the caption. That block passes the values to one of the ownerForm fields
 * through a PassValue-style method, re-enables Owner, focuses a control on that form and closes
 * this dialog. The caption is the routing key that the opener and this dialog share. The pos field
 * adds a second key for the two stock-status captions. All of this runs inside one try block, and
 * its catch throws away the exception text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Double-clicking a row sends that row's code and name to the form that opened this
        /// dialog. The window caption (Text) decides which form and field get them, so the opener
        /// must set a caption that matches one listed here exactly. The == test is case-sensitive
        /// and ordinal.
        /// </summary>
        private void dgvHELP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An exception from an owner call, or from a null Owner, ends the matched block at
            // that point. The later steps (Enabled, Focus, Close) are skipped and control goes
            // straight to the catch at the end. The handler does not read e, so which values are
            // sent depends only on what cell1 and cell2 hold when it runs.
            try
            {
                // Stage one copies the selected row's cell1 and cell2 into id and nm, but only for
                // captions listed in these groups. For any other caption, id and nm keep whatever
                // values they held before.
                if (Text == "Customer Profile" || Text=="Customer Book Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text=="To Customer Help" || Text=="Customer Ledger Help" || Text== "Cust Code Help For GC" || Text=="Cust Code Help For ToGC" || Text== "Cust Code Help For FCUSTAMT" || Text== "Cust Code Help For TCUSTAMT")
                {
                    // Worked case: with the caption "Customer Ledger Help", this group matches and
                    // copies cell1 into id. Later the "Customer Ledger Help" block is the only one
                    // that matches, and it passes id and nm to ownerForm26 and focuses
                    // txtCustCode.
                    id = cell1;
                    nm = cell2;

                }
                // Every group in this stage does the same two assignments. How captions are split
                // across groups does not change what is copied. A caption listed in more than one
                // group would just copy the same values twice.
                if(Text == "POS Billing" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No")
                {
                   id = cell1;
                   nm = cell2;

                }
                // Order Booking and PARTY LEDGER HELP go to different forms later (ownerForm2 and
                // ownerForm55). Here they only share the copy step.
                if (Text == "Order Booking" || Text== "PARTY LEDGER HELP")
                {
                    id = cell1;
                    nm = cell2;
                }

                // Worked case: "Help for To Item Code" matches this list, so id gets cell1 and nm
                // gets cell2. In stage two only the block that calls ownerForm20.PassValue1
                // matches, and it then focuses cmbTICode. Adding a new item caption takes an entry
                // here and a matching block below. A caption missing from the stage-one list
                // leaves id and nm holding whatever they held before.
                if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text== "Help on From Item Supplier Wise Code" || Text== "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text== "From Item Help for Customer Wise Set Sale" || Text == "To Item Help for Customer Wise Set Sale" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text== "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From Item Code(SR)" || Text == "Help for To Item Code(SR)" || Text == "BH Help for From Item Code" || Text == "BH Help for To Item Code" || Text== "CIH Help for Item Code" || Text== "CPGS Help for From Item Code" || Text == "CPGS Help for To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text== "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text== "From Code Help for Stock Item" || Text=="To Code Help for Stock Item" || Text== "From Code Help for Stock Register" || Text== "To Code Help for Stock Register" || Text== "From Item Code Help For Sale/Purchase" || Text== "To Item Code Help For Sale/Purchase" || Text== "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text== "From Code Help for Item Wise Ledger" || Text== "To Code Help for Item Wise Ledger" || Text== "From Code Help for Stock Status on Date" || Text== "To Code Help for Stock Status on Date" || Text== "From Item Help for Item Quantity" || Text== "To Item Help for Item Quantity" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help RI From Particular" || Text == "Help RI To Particular" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code")
                {
                    id = cell1;
                    nm = cell2;

                }
                // Category, UOM and supplier lookups. Two supplier captions in this list, "Help on
                // Supplier Code" and "Supplier Code on Item Master", reach different forms later
                // (ownerForm8 and ownerForm3). The caption text alone tells them apart.
                if(Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text=="Supplier Code on Item Master" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // "Received Help for Transfer Internal" is grouped with the employee captions. In
                // stage two it is routed to ownerForm22.PassValue1 and the txtReceived field.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text== "Employee Help for Purchase Entry" || Text== "Received Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Reference-number captions for transfers each have their own test here. Each
                // copies the same two cells, and each is routed to its own form in stage two.
                if (Text== "Help Ref No for Transfer Issue")
                {
                    id = cell1;
                    nm = cell2;
                }
                if(Text== "Help Ref No for Transfer Receipt")
                {
                    id = cell1;
                    nm = cell2;
                }
                if(Text== "Reference No Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The entry form and the report both take a purchase reference number. Stage two
                // sends the first to ownerForm28.PassValue3 and the second to
                // ownerForm44.PassValue3.
                if (Text== "Reference No Help for Purchase Entry" || Text== "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                if(Text == "Reference No Help for Wastage")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text== "Reference No Help for Purchase Order")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The return reference number shares this group with the From/To bill-range
                // captions for IU, TSR and SRH. Each is routed to its own form and method in stage
                // two.
                if (Text == "Reference No Help for Return" || Text== "From Bill for IU" || Text == "To Bill for IU" || Text == "From Bill for TSR" || Text == "To Bill for TSR" || Text == "From Bill for SRH" || Text == "To Bill for SRH")
                {
                    id = cell1;
                    nm = cell2;
                }



                // Stage two hands id (and nm where taken) to the owner form this caption belongs
                // to. Each block keeps the same order: pass the values, re-enable Owner, focus the
                // next field, close. The order matters because WinForms will not move focus to a
                // control on a disabled form. Each caption matches at most one block, so only one
                // owner form receives the row.
                if (Text == "Customer Profile")
                {
                    // This caption passes only the code. The name read in stage one goes unused
                    // here.
                    ownerForm.PassValue(id);
                    // Owner is the standard Form.Owner property. If it is null, reading Enabled
                    // throws NullReferenceException and the catch takes it. The value has then
                    // already been passed, but the dialog stays open.
                    Owner.Enabled = true;
                    // Control.Focus returns false without throwing when the target cannot take
                    // focus. The result is not checked here, so Close still runs after a failed
                    // focus.
                    ownerForm.cmbCustCode.Focus();
                    // Close comes last, after the owner already holds the values and focus has
                    // been placed. The remaining if tests still run, but none of them match this
                    // caption.
                    this.Close();
                }
                // Customer Book Profile takes only the code, like Customer Profile. Focus goes to
                // txtCNAME on ownerForm45, not to a code field.
                if (Text == "Customer Book Profile")
                {
                    ownerForm45.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm45.txtCNAME.Focus();
                    this.Close();
                }
                if (Text == "POS Billing")
                {
                    // The same owner form takes the customer code through PassValue here, and an
                    // item code with its name through PassValue1 under the "Code" caption.
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();

                    this.Close();

                }
                // The customer block for Bill Modify goes to ownerForm9.PassValue. The item block
                // for Bill Modify further down goes to ownerForm9.PassValue1 on the same form.
                if (Text == "Customer Code for Bill Modify")
                {
                    // Bill Modify takes both code and name for the customer. Order Booking and POS
                    // Billing take the code alone.
                    ownerForm9.PassValue(id,nm);
                    Owner.Enabled = true;
                    // Focus goes back to txtCode on the Bill Modify form.
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                // Order Booking takes the customer code through PassValue. Its item lookup, under
                // the caption "Item Code", uses PassValue1 on the same ownerForm2.
                if (Text == "Order Booking")
                {
                    ownerForm2.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();

                    this.Close();
                }
                // The test is an exact match, so "Item Code" and "Item Code Help" never enter this
                // block. Each of those has its own block and its own owner form.
                if (Text == "Code")
                {
                    // Here the focus goes back to the quantity field of the billing form, not to
                    // the code field.
                    ownerForm1.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();

                }
                // Change Item Code passes both values to ownerForm12 and returns focus to its
                // cmbICode combo.
                if(Text== "Help for Change Item Code")
                {
                    ownerForm12.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                // Same call shape as the "Code" block above, but the target is ownerForm2 (Order
                // Booking), not ownerForm1.
                if (Text == "Item Code")
                {
                    // After an item is picked on Order Booking, focus moves on to the quantity
                    // spinner so the next entry can follow.
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                // The item lookup for Bill Modify uses PassValue1 on ownerForm9 and moves focus to
                // numericUpDown3. The customer lookup for the same form focuses txtCode.
                if (Text == "Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text == "Item Code Help")
                {
                    // PassValue2 on this form is the item-code entry point. PassValue1 takes the
                    // category and PassValue3 the supplier.
                    ownerForm3.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if(Text== "Help on From Item Supplier Wise Code")
                {
                    // The From and To supplier-wise item captions reach the same form through
                    // separate PassValue2 and PassValue4 methods.
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                // The To supplier-wise item caption uses PassValue4 on ownerForm42. Four captions
                // in this handler call into ownerForm42: PassValue1, PassValue2, PassValue4 and
                // PassValue5.
                if(Text== "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }

                // The combo variant of item code help goes to ownerForm4.PassValue and focuses
                // cmbCCode. The plain "Item Code Help" caption goes to ownerForm3 instead.
                if (Text == "Item Code Help Combo")
                {
                    ownerForm4.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                // "Category" is the second of three captions that feed ownerForm3: PassValue2 for
                // the item, PassValue1 here for the category, and PassValue3 for the supplier.
                if (Text == "Category")
                {
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                // Settlement modes are looked up like items. ownerForm5 receives the code and
                // name, and focus goes to txtSCode.
                if (Text == "Help on Settlement Mode")
                {
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();

                }
                // "Help on Category Code" and "Help for Category Code" differ by one word but
                // reach different forms (ownerForm6 and ownerForm8). The opener's caption must
                // match to the character.
                if (Text == "Help on Category Code")
                {
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                // UOM lookups go to ownerForm7, and focus lands on cmbUOMCode.
                if (Text == "Help on UOM Code")
                {
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                // ownerForm8 takes two lookups: category through PassValue here, and supplier
                // through PassValue1 in the next block.
                if (Text == "Help for Category Code")
                {
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                // Supplier picked from the item master: ownerForm3.PassValue3 takes it and
                // txtSUPPCODE gets focus.
                if(Text=="Supplier Code on Item Master")
                {
                    ownerForm3.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }
                // ownerForm10 takes three captions: Bill Operation through PassValue, Bill
                // Cancellation through PassValue1, and Undo Bill through PassCustCode. Each lands
                // in a different spot.
                if (Text == "Customer Code for Bill Operation")
                {
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    // After a cancellation customer is chosen, focus goes to txtBCId rather than
                    // to the customer combo.
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                if (Text == "Customer Code help for Undo Bill")
                {
                    // For Undo Bill, no field is focused. The owner form is only re-enabled and
                    // this dialog closes.
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                // Refund item lookups go to ownerForm11.PassValue, and focus returns to txtCode.
                if (Text == "Item Code for Bill Refund")
                {
                    ownerForm11.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                // ownerForm13 takes the reference number with its second column through PassValue.
                if(Text=="Help for Reference No")
                {
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm14 takes both sides of AR settlement: the supplier through PassValue
                // and focus on txtSCode, the customer through PassValue1 and focus on txtCCode.
                if(Text== "Supplier Code Help for AR Settlement")
                {
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                   
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if(Text== "Customer Code Help for AR Settlement")
                {

                    ARSettlement frm = new ARSettlement();
                    // Customer code for AR settlement goes into PassValue1 on the same ownerForm14
                    // that the supplier caption above uses.
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                // ownerForm20 follows the From/To pairing that many report forms here use: From
                // calls PassValue, To calls PassValue1, and each focuses its own combo.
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
                // Physical stock entries take the item through ownerForm15.PassValue, and focus
                // goes to txtCode.
                if (Text == "Help for Physical Stock")
                {
                    ownerForm15.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for MRN")
                {
                    MRN frm = new MRN();
                    // MRN passes both values to ownerForm16.PassValue. Then it re-enables Owner
                    // and closes without setting focus.
                    ownerForm16.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                  
                }
                if(Text=="Help for Gate Entry")
                {
                    // No control is focused for Gate Entry, and none for MRN above.
                    ownerForm17.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                // After the wastage item is set, focus goes to numericUpDown1 on ownerForm18.
                if (Text == "Help for Wastage")
                {
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if(Text== "Reference No Help for Wastage")
                {
                    // This form takes four kinds of lookup through four entry points: item
                    // (PassValue), employee (PassValue1), reference number (PassValue2), and one
                    // more in another block. The caption alone picks which one runs.
                    ownerForm18.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                // Return entries on ownerForm19 use the same three-way split as wastage: item
                // through PassValue, supplier through PassValue1, reference number through
                // PassValue2.
                if(Text=="Help for Return")
                {
                    ownerForm19.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.numericUpDown1.Focus();
                    this.Close();
                }
                // The employee for wastage goes to ownerForm18.PassValue1, and focus goes to
                // cmbECode.
                if(Text== "Help for Employee")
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
                // Bar printing has its own method name for the upper bound, PassValueToCode. The
                // lower bound uses plain PassValue, and the two focus textBox1 and textBox2.
                if (Text == "Help for Bar Printing")
                {
                    ownerForm21.PassValue(id,nm);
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
                // ownerForm22 (transfer internal) has three entry points: item through PassValue,
                // the receiving employee through PassValue1, and reference number through
                // PassValue2.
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
                if(Text== "Reference No Help for Transfer Internal")
                {
                    ownerForm22.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                // Transfer receipt on ownerForm23: item through PassValue with focus on txtICode,
                // reference number through PassValue1 with focus on txtRefNo.
                if(Text== "Help for Transfer Receipt")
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
                // Transfer issue on ownerForm24: the item goes to PassValue and focus moves to
                // numericUpDown1. The reference number goes to PassValue1.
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
                // The customer range on ownerForm25 uses PassValue for the From side and
                // PassValue1 for the To side, with txtFCust and txtTCust taking focus.
                if(Text=="From Customer Help")
                {
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if(Text== "To Customer Help")
                {
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if(Text== "Customer Ledger Help")
                {
                    ownerForm26.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                // ownerForm27 (purchase order) has four callers in this handler: supplier
                // PassValue, employee PassValue1, item PassValue2 and reference number PassValue3.
                if (Text == "Supplier Help for Purchase Order")
                {
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if(Text== "Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if(Text== "Item Help for Purchase Order")
                {
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    // After an item is picked for a purchase order, focus jumps to the rate field,
                    // skipping the item fields.
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if(Text== "Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                // Purchase entry on ownerForm28 is called through PassValue, PassValue2 and
                // PassValue3. No caption in this handler calls PassValue1 on ownerForm28.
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
                // The report form ownerForm44 uses the name PassValue3 for its reference number,
                // like the entry form, and focuses cmbRefNo.
                if(Text== "Reference No Help for Purchase Entry Report")
                {
                    ownerForm44.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.cmbRefNo.Focus();
                    this.Close();
                }
                if(Text== "From Item Help for Stock Status")
                {
                    // "pos" chooses between two stock-status forms that share this caption. If pos
                    // matches neither string, nothing is passed, the owner stays as it is, and
                    // this dialog stays open.
                    if (pos=="Stock Status")
                    {
                        // Worked case: caption "From Item Help for Stock Status" with pos "Stock
                        // Status On Sale Rate". This test fails, the next one passes, and
                        // ownerForm43.PassValue1 gets the row with focus on cmbFrmCode.
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                   // pos can equal only one of the two strings, so at most one of these inner
                   // blocks runs, and Close is never called twice.
                   if(pos=="Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                if(Text== "To Item Help for Stock Status")
                {
                    // This block picks the form the same way as the From block above, but passes
                    // through PassValue2 into the to-code field.
                    if(pos=="Stock Status")
                    {
                        ownerForm29.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();

                    }
                    if(pos== "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                }
                // Quantity on hand on ownerForm30: From goes through PassValue into cmbfrmcode, To
                // through PassValue1 into cmbtocode.
                if(Text== "From Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if(Text== "To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                // Stock item ranges on ownerForm31 follow the same PassValue and PassValue1
                // pairing.
                if(Text== "From Code Help for Stock Item")
                {
                    ownerForm31.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if(Text== "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                // Stock register ranges on ownerForm32 use the same pairing as the two forms
                // above.
                if(Text== "From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if(Text== "To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                // Sale/purchase item ranges on ownerForm33 use PassValue for From and PassValue1
                // for To.
                if(Text== "From Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if(Text== "To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                // The check list on ownerForm34 takes four bounds, numbered in order:
                // from-supplier PassValue, to-supplier PassValue1, from-item PassValue2, to-item
                // PassValue3.
                if(Text== "From Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if(Text== "To Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if(Text== "From Item Code Help For CheckList")
                {
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if(Text== "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                // ownerForm35 starts its numbering at PassValue1 for the From supplier and uses
                // PassValue2 for the To supplier, not PassValue and PassValue1.
                if(Text== "Help on From Supplier Code")
                {
                    ownerForm35.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                if(Text== "Help on From Supplier Wise Code")
                {
                    // The From and To supplier-wise captions use PassValue1 and PassValue5 on the
                    // same form. Both then focus the from-supplier combo.
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if(Text== "Help on To Supplier Wise Code")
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
                // The item-wise ledger on ownerForm36 uses the PassValue and PassValue1 pairing.
                if(Text== "From Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if(Text== "To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                // Stock status on date on ownerForm37 uses PassValue1 and PassValue2, the same
                // numbering as the two stock-status forms selected by pos.
                if(Text== "From Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if(Text== "To Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                // Customer range on ownerForm38: PassValue fills the From side and focuses
                // cmbCustomer; PassValue1 fills the To side.
                if(Text== "Cust Code Help For GC")
                {
                    ownerForm38.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if(Text== "Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                // Item quantity ranges go to ownerForm39 through PassValue and PassValue1.
                if(Text== "From Item Help for Item Quantity")
                {
                    ownerForm39.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if(Text== "To Item Help for Item Quantity")
                {
                    ownerForm39.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                // Customer amount ranges on ownerForm40: FCUSTAMT goes through PassValue and
                // TCUSTAMT through PassValue1.
                if(Text== "Cust Code Help For FCUSTAMT")
                {
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if(Text== "Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                // Bill-number ranges for IU on ownerForm46 and for TSR on ownerForm47 use the same
                // pattern: PassValue for the From bill, PassValue1 for the To bill.
                if(Text== "From Bill for IU")
                {
                    ownerForm46.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbFrmBill.Focus();
                    this.Close();
                }
                if(Text== "To Bill for IU")
                {
                    ownerForm46.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm46.cmbToBill.Focus();
                    this.Close();
                }
                if(Text== "From Bill for TSR")
                {
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbFrmBill.Focus();
                    this.Close();
                }
                if(Text== "To Bill for TSR")
                {
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.cmbToBill.Focus();
                    this.Close();
                }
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
                if(Text== "Help RI From Particular")
                {
                    // "Particular" captions call the same PassValue and PassValue1, and focus the
                    // same combos, as the item-code captions just above. Both kinds of lookup fill
                    // the same from and to fields.
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    this.Close();

                }
                if(Text== "Help RI To Particular")
                {
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    this.Close();
                }
                // Customer-wise set sale on ownerForm50 takes the item range into txtFCODE and
                // txtTCODE.
                if(Text== "From Item Help for Customer Wise Set Sale")
                {
                    ownerForm50.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm50.txtFCODE.Focus();
                    this.Close();
                }
                if(Text== "To Item Help for Customer Wise Set Sale")
                {
                    ownerForm50.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm50.txtTCODE.Focus();
                    this.Close();
                }
                // ownerForm51 takes an item range through PassValue and PassValue1. ownerForm52 in
                // the next block takes a single item code.
                if(Text== "BH Help for From Item Code")
                {
                    ownerForm51.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm51.cmbFrmCode.Focus();
                    this.Close();
                }
                if(Text== "BH Help for To Item Code")
                {
                    ownerForm51.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm51.cmbToCode.Focus();
                    this.Close();
                }
                if(Text== "CIH Help for Item Code")
                {
                    ownerForm52.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.cmbItemCode.Focus();
                    this.Close();
                }
                if(Text== "CPGS Help for From Item Code")
                {
                    // This form exposes separate named methods for the from code and the to code,
                    // not numbered PassValue variants.
                    ownerForm53.PassFICValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm53.txtFROMCODE.Focus();
                    this.Close();

                }
                if(Text== "CPGS Help for To Item Code")
                {
                    ownerForm53.PassTICValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm53.txtTOCODE.Focus();
                    this.Close();
                }
                if(Text== "From Bill for SRH")
                {
                    ownerForm54.PassValue(id, nm);
                    Owner.Enabled = true;
                    // Picking the From bill moves focus straight to the To bill field. Picking the
                    // To bill then moves it to the start date.
                    ownerForm54.txtTOBILL.Focus();
                    this.Close();
                }
                if(Text== "To Bill for SRH")
                {
                    ownerForm54.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm54.dateFRM.Focus();
                    this.Close();
                }
                if(Text== "PARTY LEDGER HELP")
                {
                    ownerForm55.PassValue(id, nm);
                    Owner.Enabled = true;
                    // After a party is chosen, focus goes to the start date of the ledger range.
                    ownerForm55.dateFrom.Focus();
                    this.Close();
                }
                // Purchase item ranges on ownerForm56, and the (SR) ranges on ownerForm57 below,
                // both use PassValue and PassValue1 with cmbFICode and cmbTICode.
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

                if(Text == "Help for From Item Code(SR)")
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


            }
            catch (Exception ex)
            {
                // The string from ToString is not kept, so the handler returns normally and
                // nothing is shown to the user. If the failure came before Close, the dialog stays
                // open.
                ex.ToString();
            }
        }
    }
}
