/*
 * Closes a lookup form and hands focus back to the calling form's field that the lookup serves.
 * The form's own caption picks the target: each test compares Text with one fixed caption and, on
 * a match, re-enables Owner, focuses one control reached through an ownerForm field, and closes.
 * For the two stock status captions the pos field also picks between two owners. The ownerForm
 * fields and pos are shared state that this handler only reads, so they must already refer to the
 * right objects when Close is clicked. Any exception thrown along the way is caught and dropped.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Handles the Close button. The tests are separate ifs rather than else-if, but each
        /// caption string appears in just one test, so one Text value selects at most one branch. A
        /// caption that no test names leaves the form open and its owner still disabled.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // One try wraps every branch. A failure in any step, such as a null Owner or a null
            // ownerForm field for the matched caption, ends the click at that step. Steps already
            // done stay done: if Focus throws, Owner is already enabled but this form stays open.
            try
            {
                // Comparisons use C# string equality, which is ordinal and case-sensitive. A
                // caption of "customer profile" in lower case would match nothing. Every branch
                // keeps the same order: enable the owner, focus a field, close.
                if (Text == "Customer Profile")
                {
                    // Owner is enabled before Focus is called because a control on a disabled form
                    // cannot take focus. With the two steps swapped, the Focus call would do
                    // nothing.
                    Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    // The remaining tests still run after Close, but none can match, because no
                    // other test names this caption.
                    Close();
                }
                if (Text == "Customer Book Profile")
                {
                    Owner.Enabled = true;
                    ownerForm45.txtCNAME.Focus();
                    Close();
                }
                // This caption and the bare "Code" caption further down both land on
                // ownerForm1.txtCode. A change to that control affects both captions.
                if (Text == "POS Billing")
                {
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    Close();
                }
                // The customer lookup here and the item lookup further down both land on
                // ownerForm9.txtCode. Only the caption tells the two apart.
                if (Text == "Customer Code for Bill Modify")
                {
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    Close();
                }
                // "Order Booking" and "Item Code" both return to ownerForm2.txtCode.
                if (Text == "Order Booking")
                {
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    Close();
                }
                // Equality is a whole-string match, not a prefix match. A caption of "Item Code"
                // or "Item Code Help" does not satisfy this test.
                if (Text == "Code")
                {
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Change Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    Close();
                }
                if (Text == "Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    Close();
                }
                if (Text == "Item Code for Bill Modify")
                {
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    Close();
                }
                // "Item Code Help" and "Item Code Help Combo" differ only by a suffix yet go to
                // different owners, ownerForm3 and ownerForm4. Renaming either caption must keep
                // the two strings distinct.
                if (Text == "Item Code Help")
                {
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    Close();
                }
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                if (Text == "Item Code Help Combo")
                {
                    Owner.Enabled = true;
                    ownerForm4.cmbCCode.Focus();
                    Close();
                }
                // "Item Code Help", "Category" and "Supplier Code on Item Master" all return to
                // ownerForm3, each to a different control on it.
                if (Text == "Category")
                {
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    Close();
                }
                if (Text == "Help on Settlement Mode")
                {
                    Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    Close();
                }
                // "Help on Category Code" goes to ownerForm6, while "Help for Category Code" below
                // goes to ownerForm8. The single word on/for is all that separates them.
                if (Text == "Help on Category Code")
                {
                    Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    Close();
                }
                if (Text == "Help on UOM Code")
                {
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    Close();
                }
                if (Text == "Help for Category Code")
                {
                    Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    Close();
                }
                // "Help on Supplier Code" (ownerForm8.cmbSCode) and "Help for Supplier"
                // (ownerForm19.cmbSCode) focus controls with the same name on different owners.
                if (Text == "Help on Supplier Code")
                {
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Supplier Code on Item Master")
                {
                    Owner.Enabled = true;
                    ownerForm3.txtSUPPCODE.Focus();
                    Close();
                }
                // Bill operation and bill cancellation both return to ownerForm10 but to different
                // controls: cmbCCode for the first and txtBCId for the second.
                if (Text == "Customer Code for Bill Operation")
                {
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    Close();
                }
                // This branch only re-enables and closes. No control is focused, so focus
                // placement on the owner is left to the owner form.
                if (Text == "Customer Code help for Undo Bill")
                {
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Item Code for Bill Refund")
                {
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Reference No")
                {
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    Close();
                }
                // These From/To captions go to ownerForm20. The "(SR)" variants further down go to
                // ownerForm57, and the parentheses take part in the exact match.
                if (Text == "Help for From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help for To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    Close();
                }
                if (Text == "Help for Physical Stock")
                {
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    Close();
                }
                // As with the Undo Bill branch, the MRN and Gate Entry lookups re-enable the owner
                // and close without focusing any field.
                if (Text == "Help for MRN")
                {
                    Owner.Enabled = true;
                    Close();
                }
                if (Text == "Help for Gate Entry")
                {
                    Owner.Enabled = true;
                    Close();
                }
                // ownerForm18 is the target for three captions: "Help for Wastage" (txtCode),
                // "Reference No Help for Wastage" (txtRefNo) and "Help for Employee" (cmbECode).
                // The three tests are not adjacent, but order does not matter because at most one
                // matches.
                if (Text == "Help for Wastage")
                {
                    Owner.Enabled = true;
                    ownerForm18.txtCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    Close();
                }
                // ownerForm19 likewise serves three captions, spread over separate tests: "Help
                // for Return", "Help for Supplier" and "Reference No Help for Return".
                if (Text == "Help for Return")
                {
                    Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Employee")
                {
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    Close();
                }
                if (Text == "Help for Supplier")
                {
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    Close();
                }
                // The bar printing pair uses textBox1 for the start code and textBox2 for the "To
                // Code" caption.
                if (Text == "Help for Bar Printing")
                {
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    Close();
                }
                if (Text == "Help for Bar Printing To Code")
                {
                    Owner.Enabled = true;
                    ownerForm21.textBox2.Focus();
                    Close();
                }
                // ownerForm22 receives three captions, for the item, received and reference
                // fields. The transfer receipt and transfer issue pairs that follow use
                // ownerForm23 and ownerForm24 with the same txtICode/txtRefNo split.
                if (Text == "Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Receipt")
                {
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Issue")
                {
                    Owner.Enabled = true;
                    ownerForm24.txtICode.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    Close();
                }
                // The From/To customer captions return to the start and end fields of ownerForm25.
                if (Text == "From Customer Help")
                {
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    Close();
                }
                if (Text == "To Customer Help")
                {
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    Close();
                }
                if (Text == "Customer Ledger Help")
                {
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    Close();
                }
                // Four purchase order captions, covering supplier, employee, item and reference,
                // all return to ownerForm27.
                if (Text == "Supplier Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    Close();
                }
                // The three purchase entry captions return to ownerForm28.
                if (Text == "Supplier Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm28.txtCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    Close();
                }
                // This caption extends "Reference No Help for Purchase Entry" by one word but goes
                // to ownerForm44. Exact equality keeps the two apart.
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    Owner.Enabled = true;
                    ownerForm44.cmbRefNo.Focus();
                    Close();
                }
                // Two owners share this caption, so pos decides which one is used: "Stock Status"
                // picks ownerForm29 and "Stock Status On Sale Rate" picks ownerForm43. For
                // example, Text "From Item Help for Stock Status" with pos "Stock Status On Sale
                // Rate" focuses ownerForm43.cmbFrmCode.
                if (Text == "From Item Help for Stock Status")
                {
                    // The enable and close steps sit inside the pos tests. With any other pos
                    // value this caption does nothing, and the owner stays disabled.
                    if (pos == "Stock Status")
                    {
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        Close();
                    }
                }
                // The same pos rule applies here. Both owners name their end field cmbtoCode, so
                // only the owner reference differs between the two inner branches.
                if (Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        Close();
                    }
                }
                // From and To captions come in pairs that return to the start and end fields of
                // one owner. Field spelling differs by owner (cmbfrmcode, cmbfrmCode, cmbFrmCode),
                // and C# names are case-sensitive, so each branch must use its owner's exact
                // spelling.
                if (Text == "From Code Help for Quantity on Hand")
                {
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Item")
                {
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Register")
                {
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    Close();
                }
                // The CheckList captions split by entity as well as by direction: two supplier
                // captions and two item captions, all on ownerForm34.
                if (Text == "From Supplier Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    Close();
                }
                // The From supplier code here pairs with "Help on To Supplier Code" further down
                // on ownerForm35. The supplier-wise tests between them go to ownerForm42.
                if (Text == "Help on From Supplier Code")
                {
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    Close();
                }
                if (Text == "Help on From Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Wise Code")
                {
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    Close();
                }
                // The stock-status-on-date pair goes to ownerForm37. Unlike the stock status
                // captions above, it has no pos check.
                if (Text == "From Code Help for Stock Status on Date")
                {
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    Close();
                }
                // Two captions share this branch through ||, so either value lands on
                // ownerForm38.cmbCustomer.
                if (Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC")
                {
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    Close();
                }
                if (Text == "From Item Help for Item Quantity")
                {
                    Owner.Enabled = true;
                    ownerForm39.cmbFrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Help for Item Quantity")
                {
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                // FCUSTAMT and TCUSTAMT must arrive in capitals to match. Each returns to its own
                // customer combo on ownerForm40.
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    Close();
                }
                // The IU, TSR and SRH captions are bill-range pairs on ownerForm46, ownerForm47
                // and ownerForm54. The From caption of each pair goes to the start field and the
                // To caption to the end field.
                if (Text == "From Bill for IU")
                {
                    Owner.Enabled = true;
                    ownerForm46.cmbFrmBill.Focus();
                    Close();
                }
                if (Text == "To Bill for IU")
                {
                    Owner.Enabled = true;
                    ownerForm46.cmbToBill.Focus();
                    Close();
                }
                if (Text == "From Bill for TSR")
                {
                    Owner.Enabled = true;
                    ownerForm47.cmbFrmBill.Focus();
                    Close();
                }
                if (Text == "To Bill for TSR")
                {
                    Owner.Enabled = true;
                    ownerForm47.cmbToBill.Focus();
                    Close();
                }
                // Four RI captions share two targets. The From captions, for item code and for
                // particular, go to cmbfrmItem, and the To captions go to cmbtoItem.
                if (Text == "Help RI From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    Close();
                }
                if (Text == "Help RI To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    Close();
                }
                if (Text == "Help RI From Particular")
                {
                    Owner.Enabled = true;
                    ownerForm49.cmbfrmItem.Focus();
                    Close();
                }
                if (Text == "Help RI To Particular")
                {
                    Owner.Enabled = true;
                    ownerForm49.cmbtoItem.Focus();
                    Close();
                }
                // The customer-wise set sale pair returns to txtFCODE and txtTCODE on ownerForm50.
                if (Text == "From Item Help for Customer Wise Set Sale")
                {
                    Owner.Enabled = true;
                    ownerForm50.txtFCODE.Focus();
                    Close();
                }
                if (Text == "To Item Help for Customer Wise Set Sale")
                {
                    Owner.Enabled = true;
                    ownerForm50.txtTCODE.Focus();
                    Close();
                }
                // The BH pair uses ownerForm51. The single CIH caption that follows has no To
                // partner and returns to ownerForm52.cmbItemCode.
                if (Text == "BH Help for From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm51.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "BH Help for To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm51.cmbToCode.Focus();
                    Close();
                }
                if (Text == "CIH Help for Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm52.cmbItemCode.Focus();
                    Close();
                }
                // The CPGS pair returns to the upper-case text fields on ownerForm53.
                if (Text == "CPGS Help for From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm53.txtFROMCODE.Focus();
                    Close();
                }
                if (Text == "CPGS Help for To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm53.txtTOCODE.Focus();
                    Close();
                }
                if (Text == "From Bill for SRH")
                {
                    Owner.Enabled = true;
                    ownerForm54.txtFRMBILL.Focus();
                    Close();
                }
                if (Text == "To Bill for SRH")
                {
                    Owner.Enabled = true;
                    ownerForm54.txtTOBILL.Focus();
                    Close();
                }
                // This caption is compared in upper case, so "Party Ledger Help" would not match
                // it.
                if (Text == "PARTY LEDGER HELP")
                {
                    Owner.Enabled = true;
                    ownerForm55.txtPARTY.Focus();
                    Close();
                }
                // The purchase item range uses ownerForm56. The "(SR)" range that follows uses
                // ownerForm57 and reuses the same control names cmbFICode and cmbTICode.
                if (Text == "Help Purchase From Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm56.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                    Owner.Enabled = true;
                    ownerForm56.cmbTICode.Focus();
                    Close();
                }
                if (Text == "Help for From Item Code(SR)")
                {
                    Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help for To Item Code(SR)")
                {
                    Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    Close();
                }
            }
            catch (SqlException sa)
            {
                // SqlException must be caught before the general catch, which would otherwise take
                // it. ToString builds the text, but the result is dropped, so the error leaves no
                // trace and the form stays as the failing step left it.
                sa.ToString();
            }
            catch (Exception ex)
            {
                // Any other exception, such as a NullReferenceException from a null Owner or
                // ownerForm field, is dropped in the same way.
                ex.ToString();
            }
        }
    }
}
