/*
 * Finishes a lookup dialog: when a row header in dgvHELP is double-clicked, the chosen row's code
 * and name go back to the screen that opened the dialog. The handler reads its inputs from public
 * fields set elsewhere: cell1 and cell2 hold the row, and pos tells apart two screens that share
 * one Text. The dialog's Text decides two things. It decides whether cell1 and cell2 are copied
 * into id and nm, and which ownerForm field and which of its PassValue-style methods receive them.
 * Most matching branches then re-enable Owner, focus a control on the receiving form and close.
 * All of these fields must be set before the user double-clicks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Starts as an empty string and is only read here. It reaches id through the copy lists
        /// below, so a double-click before it is set hands over an empty code.
        /// </summary>
        public string cell1 = "";
        /// <summary>
        /// Name counterpart of cell1. Every copy block assigns both fields together, so nm always
        /// comes from the same row as id whenever a copy runs.
        /// </summary>
        public string cell2 = "";
        /// <summary>
        /// Name value passed as the second argument to the two-argument hand-over methods. The
        /// single-argument PassValue calls on ownerForm, ownerForm45, ownerForm1 and ownerForm2
        /// never read it, so for those screens only id matters.
        /// </summary>
        public string nm = "";
        /// <summary>
        /// Code value passed as the first argument in every hand-over branch below. Nothing in this
        /// handler clears it on close, so after the dialog shuts it still holds the last code that
        /// was handed over.
        /// </summary>
        public string id = "";
        /// <summary>
        /// Read only inside the two stock-status branches; every other Text ignores it. Its empty
        /// default matches neither "Stock Status" nor "Stock Status On Sale Rate", so those lookups
        /// pass nothing until pos is set to one of those exact strings.
        /// </summary>
        public string pos = "";


        /// <summary>
        /// Runs when a row header is double-clicked. It copies the chosen code and name into id and
        /// nm, then sends them to the calling screen picked by Text (and, for the stock status
        /// lookups, by pos). After that it re-enables the owner, moves focus to the next field and
        /// closes. Matches are exact and case-sensitive; a Text value not listed here leaves the
        /// dialog open and changes nothing.
        /// </summary>
        private void dgvHELP_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Exceptions from any branch end in the catch below. For example, calling a member on
            // an ownerForm field that was never assigned lands there, and the dialog then stays
            // open.
            try
            {
                // This first block of checks must run before the hand-over branches further down.
                // Those branches read id and nm, not cell1 and cell2, so a Text value missing from
                // these lists passes whatever id and nm held before. Every group does the same
                // copy, so a new lookup only needs its Text added to one of them.
                if (this.Text == "Customer Profile" ||this.Text == "Customer Book Profile"|| this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // cell1 holds the code column and cell2 the name column of the chosen row.
                    // They are assigned outside this handler.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Customer and reference lookups for billing. The matching hand-over branches
                // below send these values to ownerForm1, ownerForm9, ownerForm10 and ownerForm13.
                if (this.Text == "POS Billing" || this.Text == "Customer Code for Bill Modify" ||  this.Text == "Customer Code for Bill Operation" || this.Text == "Help for Reference No")
                {
                    // For example, with Text "POS Billing" and a row where cell1 is "C001", id
                    // becomes "C001". The POS Billing branch then calls
                    // ownerForm1.PassValue("C001") and ignores nm.
                    this.id = this.cell1;
                    this.nm = this.cell2;

                   
                }
                // Order Booking passes only id, while PARTY LEDGER HELP passes id and nm. Both
                // still need this copy so their hand-over sees the current row and not an earlier
                // one.
                if (this.Text == "Order Booking" || this.Text == "PARTY LEDGER HELP")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }

                // Item lookups, including the from/to item ranges used by reports. The || chain
                // stops at the first equal string, so the order of names in the list has no effect
                // on the result.
                if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Item Code Help Combo" || this.Text == "Help on Settlement Mode" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "From Item Help for Customer Wise Set Sale" || this.Text == "To Item Help for Customer Wise Set Sale" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code"  || this.Text == "Help for To Item Code" || this.Text == "Help for From Item Code(SR)" || this.Text == "Help for To Item Code(SR)" || this.Text == "BH Help for From Item Code" || this.Text == "BH Help for To Item Code" || this.Text == "CIH Help for Item Code" || this.Text == "CPGS Help for From Item Code" || this.Text == "CPGS Help for To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Bar Printing To Code" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date"|| this.Text=="From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help RI From Particular" || this.Text == "Help RI To Particular" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code")
                {
                    // Worked case: with Text "Item Code", cell1 "1001" and cell2 "Tea", id becomes
                    // "1001" and nm "Tea". The "Item Code" branch later hands both to
                    // ownerForm2.PassValue1.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Category, unit-of-measure and supplier lookups.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code" || this.Text == "Supplier Code on Item Master" || this.Text=="Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
                {
                    // Texts in this list feed ownerForm3, ownerForm6, ownerForm7, ownerForm8,
                    // ownerForm19, ownerForm27, ownerForm28, ownerForm34, ownerForm35 and
                    // ownerForm42 further down. Each Text picks its own PassValue variant, so a
                    // category code and a supplier code never share a method.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Employee and receiver lookups.
                if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Received Help for Transfer Internal")
                {
                    // These values go to ownerForm18 through PassValue1 and to ownerForm27 through
                    // PassValue1 for the purchase order. The receiver lookup goes to
                    // ownerForm22.PassValue1.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // The transfer reference lookups each have a block of their own. They copy exactly
                // as the grouped lists do, so the separate blocks change nothing about which
                // values reach id and nm.
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Feeds ownerForm23.PassValue1. On that form PassValue takes the item and
                // PassValue1 takes the reference number.
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Feeds ownerForm22.PassValue2, the third route on that form after item
                // (PassValue) and receiver (PassValue1).
                if (this.Text == "Reference No Help for Transfer Internal")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // One block serves both the purchase entry screen and its report. Their hand-overs
                // call PassValue3 on ownerForm28 and on ownerForm44.
                if (this.Text == "Reference No Help for Purchase Entry" || this.Text == "Reference No Help for Purchase Entry Report")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Its hand-over calls ownerForm18.PassValue2. That keeps the reference number
                // apart from the item (PassValue) and employee (PassValue1) routes on the same
                // form.
                if (this.Text == "Reference No Help for Wastage")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Its hand-over uses ownerForm27.PassValue3. PassValue, PassValue1 and PassValue2
                // on that form take the supplier, employee and item.
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                // Bill-number range lookups for reports share the reference-number group.
                if (this.Text == "Reference No Help for Return" || this.Text == "From Bill for IU" || this.Text == "To Bill for IU" || this.Text == "From Bill for TSR" || this.Text == "To Bill for TSR" || this.Text == "From Bill for SRH" || this.Text == "To Bill for SRH")
                {
                    // Return reference numbers go to ownerForm19.PassValue2. The IU, TSR and SRH
                    // bill ranges go to ownerForm46, ownerForm47 and ownerForm54, each with
                    // PassValue for the start bill and PassValue1 for the end bill.
                    this.id = this.cell1;
                    this.nm = this.cell2;
                }
                //Customr Profile
                if (this.Text == "Customer Profile")
                {
                    // Hand the value over first, then re-enable the owner. The owner has to be
                    // enabled again before Focus can move input to one of its controls. Close
                    // comes last so the hand-over and focus change are finished before the dialog
                    // goes away.
                    this.ownerForm.PassValue(this.id);
                    // Owner is the Form.Owner property, not one of the ownerForm fields, and
                    // nothing here checks that the two are the same object. If Owner is null, the
                    // exception reaches the catch after PassValue has already run: the owner
                    // screen has the code, but focus and Close are skipped.
                    this.Owner.Enabled = true;
                    // Control.Focus returns false instead of throwing when the control cannot take
                    // focus. The result is ignored, so Close still runs.
                    this.ownerForm.cmbCustCode.Focus();
                    // Close does not leave the method. The remaining if statements are still
                    // evaluated, but Text has not changed, so none of them match and no second
                    // hand-over happens.
                    this.Close();
                }
                //Customr Book Profile
                if (this.Text == "Customer Book Profile")
                {
                    // This screen receives only the code; the name is not passed.
                    this.ownerForm45.PassValue(this.id);
                    this.Owner.Enabled = true;
                    // Focus goes to the name box and not to a code field, so after a code is
                    // picked the user carries on at txtCNAME.
                    this.ownerForm45.txtCNAME.Focus();
                    this.Close();
                }
                //POSBilling
                if (this.Text == "POS Billing")
                {
                    // Customer pick for POS billing passes only the code. The item pick for the
                    // same form, under "Code", passes code and name.
                    this.ownerForm1.PassValue(this.id);
                    this.Owner.Enabled = true;
                    // Both POS billing hand-overs end on numericUpDown1, so the user lands on the
                    // same control whether a customer or an item was chosen.
                    this.ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if( this.Text == "Customer Code for Bill Cancellation")
                {
                    // The same owner form is used for bill cancellation, undo and operation. Each
                    // Text calls a different PassValue method so the value goes to the right
                    // field.
                    this.ownerForm10.PassValue1( this.id, this.nm);
                    this.Owner.Enabled = true;
                    // After the cancellation customer is set, input moves to txtBCId.
                    this.ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                if(this.Text == "Customer Code help for Undo Bill")
                {
                    // No focus change here; only the owner is re-enabled.
                    this.ownerForm10.PassCustCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if(this.Text == "Customer Code for Bill Modify")
                {
                    // Customer pick for bill modify uses ownerForm9.PassValue. The item pick for
                    // the same form uses PassValue1 and focuses numericUpDown3 instead of txtCode.
                    this.ownerForm9.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm9.txtCode.Focus();
                    this.Close();
                }
                if( this.Text== "Customer Code for Bill Operation")
                {
                    // Bill operation uses the plain PassValue on ownerForm10. Cancellation uses
                    // PassValue1 and undo uses PassCustCode, so swapping these calls would fill a
                    // different field on that form.
                    this.ownerForm10.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if(this.Text == "Help for Reference No")
                {
                    // The reference number and its second value go to ownerForm13, and input
                    // returns to txtRefNo so the user can continue from the reference field.
                    this.ownerForm13.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                //Order Booking
                if (this.Text == "Order Booking")
                {
                    // Customer pick for order booking passes only the code. The item pick for
                    // ownerForm2 ("Item Code") passes both values through PassValue1.
                    this.ownerForm2.PassValue(this.id);
                    this.Owner.Enabled = true;
                    this.ownerForm2.txtCode.Focus();
                    this.Close();
                }
                //POS Billing Item Code
                if (this.Text == "Code")
                {
                   
                    // "Code" is the item lookup for POS billing, which is separate from the
                    // customer lookup under "POS Billing". It calls PassValue1 so the item and its
                    // name go to the item fields, and focus then moves to the quantity control.
                    this.ownerForm1.PassValue1(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                if( this.Text=="Help for Change Item Code")
                {
                    // The chosen item goes to ownerForm12.PassValue, and cmbICode gets focus.
                    this.ownerForm12.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm12.cmbICode.Focus();
                    this.Close();

                }
                if (this.Text == "Item Code")
                {
                    // Item pick for order booking. Focus moves to numericUpDown3 on ownerForm2
                    // rather than to the code field.
                    this.ownerForm2.PassValue1(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                if(this.Text== "Item Code for Bill Modify")
                {
                    // Item pick for bill modify calls PassValue1, paired with the customer pick's
                    // PassValue on the same ownerForm9.
                    this.ownerForm9.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                //Item Master
                if (this.Text == "Item Code Help")
                {
                    // On Item Master, PassValue2, PassValue1 and PassValue3 fill the item,
                    // category and supplier fields respectively.
                    this.ownerForm3.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    // From-item for the supplier-wise screen calls ownerForm42.PassValue2. The
                    // matching to-item calls PassValue4.
                    this.ownerForm42.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    // Both supplier-wise item lookups focus txtFItem. Only the method called,
                    // PassValue2 or PassValue4, tells the two apart.
                    this.ownerForm42.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                //Combo Item master
                if (this.Text == "Item Code Help Combo")
                {
                    // The combo item master gets the pick through ownerForm4.PassValue, and
                    // cmbCCode takes focus.
                    this.ownerForm4.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm4.cmbCCode.Focus();
                    this.Close();
                }
                //HELP CATEGORY PASS TO ITEM MASTER
                if (this.Text == "Category")
                {
                    this.ownerForm3.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if( this.Text=="Help on Settlement Mode")
                {
                    // The settlement mode code and name go to ownerForm5.PassValue, and focus
                    // returns to txtSCode.
                    this.ownerForm5.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm5.txtSCode.Focus();
                    this.Close();
                }
               if(this.Text== "Help on Category Code")
                {
                    // The category code goes to ownerForm6.PassValue, and focus returns to
                    // txtCode.
                    this.ownerForm6.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm6.txtCode.Focus();
                    this.Close();

                }
                if(this.Text=="Help on UOM Code")
                {
                    // The unit-of-measure code goes to ownerForm7.PassValue, and cmbUOMCode takes
                    // focus.
                    this.ownerForm7.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if( this.Text=="Help for Category Code")
                {
                    // ownerForm8 takes the category through PassValue and the supplier through
                    // PassValue1, so these two branches must keep their method names distinct.
                    this.ownerForm8.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if(this.Text=="Help on Supplier Code")
                {
                    // Supplier route on ownerForm8. Focus goes to cmbSCode after the supplier is
                    // set.
                    this.ownerForm8.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                if(this.Text=="Supplier Code on Item Master")
                {
                    // Supplier route on the Item Master form, which uses PassValue3 beside
                    // PassValue1 (category) and PassValue2 (item).
                    this.ownerForm3.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }
                if (this.Text == "Item Code for Bill Refund")
                {
                    // Item pick for bill refund goes to ownerForm11.PassValue, and focus returns
                    // to txtCode.
                    this.ownerForm11.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm11.txtCode.Focus();
                    this.Close();
                }
                //AR SETTLEMENT
                if(this.Text=="Supplier Code Help for AR Settlement")
                {
                    // AR settlement supplier pick uses ownerForm14.PassValue and focuses txtSCode.
                    this.ownerForm14.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    // The customer pick for the same ownerForm14 uses PassValue1 and focuses
                    // txtCCode, so one form serves both sides.
                    this.ownerForm14.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                //ITEM SALE FROM ITEM
                if(this.Text=="Help for From Item Code")
                {
                    // Start of the item sale range goes to ownerForm20.PassValue, and focus goes
                    // to cmbFICode.
                    this.ownerForm20.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                //ITEM SALE TO ITEM

                if (this.Text == "Help for To Item Code")
                {
                    // End of the range goes to PassValue1 on the same form, and focus goes to
                    // cmbTICode.
                    this.ownerForm20.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                //Physical Stocks
                if(this.Text=="Help for Physical Stock")
                {
                    // The physical stock item goes to ownerForm15.PassValue, and focus returns to
                    // txtCode.
                    this.ownerForm15.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm15.txtCode.Focus();
                    this.Close();
                }
                //MRN Help
                if(this.Text== "Help for MRN")
                {
                    // MRN and Gate Entry both re-enable the owner and close without focusing any
                    // control on ownerForm16 or ownerForm17.
                    this.ownerForm16.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;

                    this.Close();

                }
                //GateEntry
                if(this.Text=="Help for Gate Entry")
                {
                    // Gate entry pick: code and name go to ownerForm17.PassValue.
                    this.ownerForm17.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();

                }
                //Wastage
                if(this.Text=="Help for Wastage")
                {
                    Wastage frm = new Wastage(); 
                    // Item pick for wastage goes to ownerForm18.PassValue, and numericUpDown1
                    // takes focus next.
                    this.ownerForm18.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm18.numericUpDown1.Focus();
                    this.Close();

                }
                if(this.Text=="Reference No Help for Wastage")
                {
                    // Reference route on ownerForm18. Focus returns to txtRefNo.
                    this.ownerForm18.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                //For Return
                if( this.Text=="Help for Return")
                {
                    // ownerForm19 has three routes: PassValue for the item, PassValue1 for the
                    // supplier and PassValue2 for the reference number. Each lookup Text is tied
                    // to one of them.
                    this.ownerForm19.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm19.numericUpDown1.Focus();
                    this.Close();
                }
                // For Wastage With Employee
                if(this.Text== "Help for Employee")
                {
                    // Employee route on ownerForm18. Focus then goes to cmbECode.
                    this.ownerForm18.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                //For Return With Supplier
                if(this.Text=="Help for Supplier")
                {
                    // Supplier route on ownerForm19. Focus then goes to cmbSCode.
                    this.ownerForm19.PassValue1(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm19.cmbSCode.Focus();
                    this.Close();

                }
                //For Reference No Help for Return
                if(this.Text=="Reference No Help for Return")
                {
                    // Reference route on ownerForm19. Focus returns to txtRefNo.
                    this.ownerForm19.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                //Bar Code Printing Item Help
                if (this.Text == "Help for Bar Printing")
                {
                    // Start code for bar printing goes to ownerForm21.PassValue and focuses
                    // textBox1.
                    this.ownerForm21.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm21.textBox1.Focus();
                    this.Close();

                }
                //Bar Code Printing To Item Help
                if (this.Text == "Help for Bar Printing To Code")
                {
                    // End code uses PassValueToCode and focuses textBox2, so the two fields on
                    // ownerForm21 are filled separately.
                    this.ownerForm21.PassValueToCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm21.textBox2.Focus();
                    this.Close();
                }
                //For Transfer Internal Item Code
                if(this.Text=="Help for Transfer Internal")
                {
                    // Item route on ownerForm22, followed by focus on txtICode.
                    this.ownerForm22.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtICode.Focus();
                    this.Close();
                }
                //received help transfer internal
                if (this.Text == "Received Help for Transfer Internal")
                {
                    // Receiver route on ownerForm22. Focus moves to txtReceived.
                    this.ownerForm22.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                //For Transfer Internal Ref no
                if (this.Text== "Reference No Help for Transfer Internal")
                {
                    // Reference route on ownerForm22. Focus moves to txtRefNo.
                    this.ownerForm22.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                //For Transfer Receipt
                if(this.Text== "Help for Transfer Receipt")
                {
                    // Item route on ownerForm23, which focuses txtICode.
                    this.ownerForm23.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm23.txtICode.Focus();
                    this.Close();
                }
                //For Transfer Receipt Ref No
                if(this.Text== "Help Ref No for Transfer Receipt")
                {
                    // Reference route on ownerForm23, which focuses txtRefNo.
                    this.ownerForm23.PassValue1(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                //For Transfer Issue
                if(this.Text=="Help for Transfer Issue")
                {
                    TransferIssue frm = new TransferIssue();
                    // Item route on ownerForm24. Focus goes to numericUpDown1 after the item is
                    // set.
                    this.ownerForm24.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                //Help Ref No for Issue
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    // Reference route on ownerForm24. Focus goes to txtRefNo.
                    this.ownerForm24.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                // For Customer Wise Sale
                if (this.Text == "From Customer Help")
                {
                    // Start customer of the customer-wise sale range goes to ownerForm25.PassValue
                    // and focuses txtFCust.
                    this.ownerForm25.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                //For To Customer
                if (this.Text == "To Customer Help")
                {
                    // End customer goes to PassValue1 on the same form and focuses txtTCust.
                    this.ownerForm25.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                //For Customer Ledger
                if(this.Text== "Customer Ledger Help")
                {
                    // The customer ledger pick goes to ownerForm26.PassValue, and txtCustCode
                    // takes focus.
                    this.ownerForm26.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                //For Purchase Order Supplier 
                if(this.Text== "Supplier Help for Purchase Order")
                {
                    PurchaseOrder frm = new PurchaseOrder();
                    // Supplier route on ownerForm27, which focuses txtSupplier.
                    this.ownerForm27.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                //For Purchase Order Employee
                if (this.Text == "Employee Help for Purchase Order")
                {
                    PurchaseOrder frm = new PurchaseOrder();
                    // Employee route on ownerForm27, which focuses txtEmpCode.
                    this.ownerForm27.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                //For Purchase Order Item Code
                if (this.Text == "Item Help for Purchase Order")
                {
                    PurchaseOrder frm = new PurchaseOrder();
                    // Item route on ownerForm27 (PassValue2).
                    this.ownerForm27.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    // Focus goes to txtRate, not an item field, so after choosing an item the user
                    // types its rate next.
                    this.ownerForm27.txtRate.Focus();
                    this.Close();
                }
                //For Purchase Order Ref No
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    // Reference route on ownerForm27 (PassValue3). Focus returns to txtRefNo.
                    this.ownerForm27.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                //For Purchase Entry Supplier 
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    // Supplier route on ownerForm28, which focuses txtSupCode.
                    this.ownerForm28.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                //For Purchase Entry Item Code
                if (this.Text == "Item Help for Purchase Entry")
                {
                    // Item route on ownerForm28 (PassValue2). As on the purchase order, focus then
                    // moves to txtRate.
                    this.ownerForm28.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtRate.Focus();
                    this.Close();
                }
                //For Purchase Entry Ref No
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    // Reference route on ownerForm28 (PassValue3). Focus returns to txtRefNo.
                    this.ownerForm28.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                //For Purchase Entry Report Ref No
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    // The report form ownerForm44 also uses PassValue3 for the reference number,
                    // and its combo cmbRefNo takes focus.
                    this.ownerForm44.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm44.cmbRefNo.Focus();
                    this.Close();
                }

                //For Satus status

                if (this.Text == "From Item Help for Stock Status")
                {
                    // Two report screens open this lookup with the same Text. pos tells them
                    // apart: "Stock Status" sends the value to ownerForm29, and "Stock Status On
                    // Sale Rate" sends it to ownerForm43. If pos matches neither, nothing is
                    // passed and the dialog stays open.
                    if (this.pos == "Stock Status")
                    {
                        // Worked case: with Text "From Item Help for Stock Status", pos "Stock
                        // Status" runs ownerForm29.PassValue1, and pos "Stock Status On Sale Rate"
                        // runs ownerForm43.PassValue1.
                        this.ownerForm29.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    // A separate if and not an else-if. pos can equal only one string at a time,
                    // so at most one inner branch runs.
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        this.ownerForm43.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }

                }
                // The same pos rule applies to the to-item lookup.
                if (this.Text == "To Item Help for Stock Status")
                {
                    if (this.pos == "Stock Status")
                    {
                        StockStatus frm = new StockStatus();
                        // The to-item route uses PassValue2 on whichever form pos picks, paired
                        // with PassValue1 for the from-item.
                        this.ownerForm29.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        this.ownerForm43.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        this.ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }

                }
                //Quantity on HAnd
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    // Quantity on hand uses PassValue for the start code and PassValue1 for the
                    // end code on ownerForm30. Each focuses its own combo.
                    this.ownerForm30.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    // End code route on ownerForm30. Focus goes to cmbtocode.
                    this.ownerForm30.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                //For StockItem
                if (this.Text == "From Code Help for Stock Item")
                {
                    // The stock item range follows the same PassValue/PassValue1 pairing on
                    // ownerForm31.
                    this.ownerForm31.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    // End of the stock item range. Focus goes to cmbtoCode.
                    this.ownerForm31.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }

                //For StockRegister
                if (this.Text == "From Code Help for Stock Register")
                {
                    // The stock register range follows the same pairing on ownerForm32.
                    this.ownerForm32.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    // End of the stock register range. Focus goes to cmbtoCode.
                    this.ownerForm32.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                //For SaleEntryConsolidate
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    // The sale/purchase item range uses PassValue and PassValue1 on ownerForm33,
                    // focusing cmbfrmitem and then cmbtoitem.
                    this.ownerForm33.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    // End item of the sale/purchase range on ownerForm33.
                    this.ownerForm33.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                //For TransactionCheckList
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    // The checklist form ownerForm34 has four routes. PassValue and PassValue1
                    // take the supplier range, and PassValue2 and PassValue3 take the item range.
                    this.ownerForm34.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    // To-supplier route (PassValue1) on ownerForm34. Focus goes to txttoSupplier.
                    this.ownerForm34.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    // From-item route (PassValue2) on ownerForm34. Focus goes to txtfrmItem.
                    this.ownerForm34.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    // To-item route (PassValue3) on ownerForm34. Focus goes to txttoItem.
                    this.ownerForm34.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                //PurchaseSupplier
                if (this.Text == "Help on From Supplier Code")
                {
                    // The supplier range on ownerForm35 starts at PassValue1, not PassValue. The
                    // end of the range uses PassValue2.
                    this.ownerForm35.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                // The from and to supplier-wise lookups call PassValue1 and PassValue5, and both
                // focus cmbFSupp.
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    this.ownerForm42.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    this.ownerForm42.PassValue5(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    PurchaseSupplier frm = new PurchaseSupplier();
                    // End of the supplier range on ownerForm35. Focus goes to txtTSCode.
                    this.ownerForm35.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                //ItemWiseLedger
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    // The item-wise ledger range uses PassValue and PassValue1 on ownerForm36.
                    this.ownerForm36.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    // End of the item-wise ledger range. Focus goes to cmbtoCode.
                    this.ownerForm36.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                //Stock Status on Date
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    // Stock status on date uses PassValue1 and PassValue2 on ownerForm37 and has
                    // no plain PassValue call here.
                    this.ownerForm37.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    // End of that range. Focus goes to cmbtoCode.
                    this.ownerForm37.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                //Customer GC
                if (this.Text == "Cust Code Help For GC")
                {
                    // The GC customer range uses PassValue and PassValue1 on ownerForm38, focusing
                    // cmbCustomer and then cmbToCust.
                    this.ownerForm38.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For ToGC")
                {
                    // End customer of the GC range on ownerForm38.
                    this.ownerForm38.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                if (this.Text =="From Item Help for Item Quantity")
                {
                    this.ownerForm39.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if(this.Text=="To Item Help for Item Quantity")
                {
                    this.ownerForm39.PassValue1(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                //Customer Amount
                if (this.Text == "Cust Code Help For FCUSTAMT")
                {
                    // The customer amount range uses PassValue and PassValue1 on ownerForm40,
                    // focusing cmbFrmCust and then cmbToCust.
                    this.ownerForm40.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // End customer of the amount range on ownerForm40.
                    this.ownerForm40.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                // ItemUtilization
                if (this.Text == "From Bill for IU")
                {
                    // Start bill for IU goes to ownerForm46.PassValue. The end bill uses
                    // PassValue1.
                    this.ownerForm46.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm46.cmbFrmBill.Focus();
                    this.Close();
                }
                if (this.Text == "To Bill for IU")
                {
                    // End bill for IU. Focus goes to cmbToBill.
                    this.ownerForm46.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm46.cmbToBill.Focus();
                    this.Close();
                }
                if(this.Text=="From Bill for TSR")
                {
                    // Start bill for TSR on ownerForm47, with the same PassValue/PassValue1
                    // pairing as IU.
                    this.ownerForm47.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm47.cmbFrmBill.Focus();
                    this.Close();
                }
                if (this.Text == "To Bill for TSR")
                {
                    // End bill for TSR. Focus goes to cmbToBill.
                    this.ownerForm47.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm47.cmbToBill.Focus();
                    this.Close();
                }
                //Receipt Issue Summary
                if( this.Text== "Help RI From Item Code")
                {
                    // Start item for the receipt/issue summary goes to ownerForm49.PassValue, and
                    // cmbfrmItem takes focus.
                    this.ownerForm49.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm49.cmbfrmItem.Focus();
                    this.Close();
                }
                // Item and particular lookups on the receipt/issue summary share one pair of
                // PassValue methods.
                if (this.Text == "Help RI From Particular")
                {
                    this.ownerForm49.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm49.cmbfrmItem.Focus();
                    this.Close();
                }

                if (this.Text == "Help RI To Particular")
                {
                    // End particular uses PassValue1 and focuses cmbtoItem, like the end item
                    // code.
                    this.ownerForm49.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm49.cmbtoItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    this.ownerForm49.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm49.cmbtoItem.Focus();
                    this.Close();
                }
                //Customer wise Set Sale Report From Item Help
                if (this.Text =="From Item Help for Customer Wise Set Sale")
                {
                    // The customer-wise set sale range uses PassValue and PassValue1 on
                    // ownerForm50, focusing txtFCODE and then txtTCODE.
                    this.ownerForm50.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm50.txtFCODE.Focus();
                    this.Close();

                }
                if (this.Text =="To Item Help for Customer Wise Set Sale")
                {
                    // End item for the set sale range on ownerForm50.
                    this.ownerForm50.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm50.txtTCODE.Focus();
                    this.Close();
                }
                //BillHistory
                if(this.Text == "BH Help for From Item Code")
                {
                    // The bill history item range uses PassValue and PassValue1 on ownerForm51.
                    this.ownerForm51.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm51.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "BH Help for To Item Code")
                {
                    // End item of the bill history range. Focus goes to cmbToCode.
                    this.ownerForm51.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm51.cmbToCode.Focus();
                    this.Close();
                }
                //Child Item History
                if(this.Text=="CIH Help for Item Code")
                {
                    // The single item for child item history goes to ownerForm52.PassValue, and
                    // cmbItemCode takes focus.
                    this.ownerForm52.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm52.cmbItemCode.Focus();
                    this.Close();
                }
                //CPGS Report
                if(this.Text=="CPGS Help for From Item Code")
                {
                    // The CPGS form takes its range through named methods, PassFICValue for the
                    // start and PassTICValue for the end, instead of numbered PassValue variants.
                    this.ownerForm53.PassFICValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm53.txtFROMCODE.Focus();
                    this.Close();
                }
                if(this.Text== "CPGS Help for To Item Code")
                {
                    // End item of the CPGS range. Focus goes to txtTOCODE.
                    this.ownerForm53.PassTICValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm53.txtTOCODE.Focus();
                    this.Close();
                }
                //SaleReport_HSN
                if(this.Text=="From Bill for SRH")
                {
                    // After the start bill is set, focus jumps to txtTOBILL, the end-bill box on
                    // ownerForm54.
                    this.ownerForm54.PassValue(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm54.txtTOBILL.Focus();
                    this.Close();
                }
                if(this.Text== "To Bill for SRH")
                {
                    // After the end bill is set, focus moves on to the dateFRM control.
                    this.ownerForm54.PassValue1(this.id,this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm54.dateFRM.Focus();
                    this.Close();
                }
                //Party Ledger
                if(this.Text== "PARTY LEDGER HELP")
                {
                    // The party ledger pick goes to ownerForm55.PassValue, and focus moves
                    // straight to dateFrom.
                    this.ownerForm55.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm55.dateFrom.Focus();
                    this.Close();
                }
                ////Item Purchase Price
                if (this.Text== "Help Purchase From Item Code")
                {
                    // The purchase price item range uses PassValue and PassValue1 on ownerForm56,
                    // focusing cmbFICode and then cmbTICode.
                    this.ownerForm56.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm56.cmbFICode.Focus();
                    this.Close();
                }
                if(this.Text=="Help Purchase To Item Code")
                {
                    // End item of the purchase price range on ownerForm56.
                    this.ownerForm56.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm56.cmbTICode.Focus();
                    this.Close();
                }
                //For Return Reconcilliation
                if(this.Text== "Help for From Item Code(SR)")
                {
                    // The "(SR)" suffix is part of the exact match. "Help for From Item Code"
                    // without it goes to ownerForm20, while this Text goes to ownerForm57.
                    this.ownerForm57.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code(SR)")
                {
                    // End item for the "(SR)" range on ownerForm57. Focus goes to cmbTICode.
                    this.ownerForm57.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.ownerForm57.cmbTICode.Focus();
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                // The exception text is built but not kept, so a failure here shows no message.
                ex.ToString();
            }
        }
    }

}
