/*
 * Keeps two string fields, cell1 and cell2, in step with whichever row the user selects in the
 * dgvHELP grid of this lookup form. On each selection change the handler takes the first selected
 * cell, moves to its owning row, and reads that row's Code and Description columns. The rbtnDesc
 * radio button sets the order. When it is checked, cell1 gets the description and cell2 the code;
 * otherwise the pair is swapped. The form's caption (Text) chooses which block runs, but every
 * caption group reads the same two columns in the same way, and any exception is caught and
 * dropped inside the handler.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs every time the selection in dgvHELP changes, so cell1 and cell2 follow the most
        /// recently selected row as the user moves through the grid. The caption lists decide
        /// whether anything is written at all. A form whose Text matches none of them leaves both
        /// fields at their previous values, whatever row is selected.
        /// </summary>
        private void dgvHELP_SelectionChanged(object sender, EventArgs e)
        {
            // Everything sits inside one try. Its catch blocks call ToString on the exception and
            // discard the result. A failure such as a missing column name or a null cell value
            // therefore ends the handler with no message and no rethrow, and the fields keep
            // whatever had already been assigned.
            try
            {
                // rbtnDesc is read each time the handler runs. Switching the radio button alone
                // does not rewrite cell1 and cell2 here; they take the new order only when the
                // selection next changes. In this branch cell1 receives Description and cell2
                // receives Code.
                if (rbtnDesc.Checked == true)
                {
                    // String == is an exact, case-sensitive ordinal comparison. The caption must
                    // match one of these customer titles character for character, spaces included.
                    // A title that differs only in letter case matches no block and assigns
                    // nothing.
                    if (Text == "Customer Profile" || Text == "Customer Book Profile" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Starting at null lets the check after the loop tell an empty selection
                        // apart from a found cell.
                        System.Windows.Forms.DataGridViewCell cells = null;
                        // SelectedCells is enumerated only to obtain its first element. Which cell
                        // that is depends on the collection's own ordering.
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            // The cast is needed because foreach with var over SelectedCells
                            // yields object; each element of that collection is a
                            // DataGridViewCell.
                            cells = (DataGridViewCell)selectedCell;
                            // Breaking after the first element means only one row is ever read.
                            // With several rows selected, the row of that first cell wins and the
                            // others are ignored.
                            break;
                        }

                        // With no cell selected, for example while the grid holds no rows, the
                        // loop body never runs, cells stays null and both fields keep their
                        // earlier values.
                        if (cells != null)
                        {
                            // Going through OwningRow means Code and Description come from the
                            // same record, even when the selected cell lies in some third column.
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            // Columns are looked up by name, so the grid must contain columns
                            // named Description and Code. If this line throws, for instance on a
                            // null Value, neither field changes. If only the next line throws,
                            // cell1 already holds the new description while cell2 still holds the
                            // old code.
                            cell1 = row.Cells["Description"].Value.ToString();
                            // Example: a selected row with Code "C10" and Description "Walk-in"
                            // gives cell1 = "Walk-in" and cell2 = "C10" while rbtnDesc is checked.
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // This group covers POS billing and the bill modify and bill operation
                    // captions. Its body is identical to the customer block above and yields the
                    // same description-first pair.
                    if (Text == "POS Billing" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation")
                    {
                        // Each block declares its own cells variable. The name can be reused
                        // because every if body is a separate scope.
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        // Same empty-selection guard as above: nothing is assigned when the loop
                        // found no cell.
                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // These ifs are independent rather than chained with else, so every condition
                    // is evaluated on each call. A caption matching more than one group would
                    // still end with the same values, because every body in this branch assigns
                    // the same columns in the same order.
                    if (Text == "Order Booking" || Text == "PARTY LEDGER HELP")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // This is the largest group, the item-code captions. From and To titles for
                    // the same range share this block, so both ends of a range fill cell1 and
                    // cell2 identically; nothing in this handler tells them apart.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "From Item Help for Customer Wise Set Sale" || Text == "To Item Help for Customer Wise Set Sale" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From Item Code(SR)" || Text == "Help for To Item Code(SR)" || Text == "BH Help for From Item Code" || Text == "BH Help for To Item Code" || Text == "CIH Help for Item Code" || Text == "CPGS Help for From Item Code" || Text == "CPGS Help for To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Item Code" || Text == "To Item Help for Item Code" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase " || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help RI From Particular" || Text == "Help RI To Particular" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        // The row is read only after a cell was found; an item grid with no
                        // selection leaves the previous item's description and code in place.
                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            // Example: an item row with Code "A100" and Description "Widget" sets
                            // cell1 = "Widget" here.
                            cell1 = row.Cells["Description"].Value.ToString();
                            // ...and cell2 = "A100", the code always going to the second field in
                            // this branch.
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Category captions. Because matching is exact, each wording of the category
                    // help title has to be listed on its own.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            // Value.ToString() turns whatever the cell holds into text. A numeric
                            // code stored as 5 becomes "5", so cell1 and cell2 are always strings,
                            // whatever the column type.
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // A group with a single caption still goes through the same first-cell lookup
                    // and the same column pair as the larger groups.
                    if (Text == "Help on Settlement Mode")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Single-title block for the UOM code caption. Its grid must expose columns
                    // named Code and Description like every other caption, or the lookup by name
                    // throws and is swallowed.
                    if (Text == "Help on UOM Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Supplier captions, including the From and To pairs for checklists and
                    // supplier-wise ranges. All of them give the selected row's description first
                    // and its code second in this branch.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code on Item Master" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // The reference-number caption gets no special treatment. Whatever the grid
                    // shows under the Code column becomes cell2, and the Description column
                    // becomes cell1.
                    if (Text == "Help for Reference No")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // The employee captions are grouped with "Received Help for Transfer
                    // Internal". They share the Code and Description layout the other groups
                    // expect.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Transfer-issue reference caption, handled by its own block with the same
                    // body as the rest.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Transfer-receipt reference caption, again a separate block with the same
                    // description-first assignment.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Internal-transfer reference caption. Like the two blocks before it, it only
                    // varies in the title it tests.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Purchase-entry reference captions, for both the entry screen title and the
                    // report title, share this block.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Wastage reference caption. Its grid must still name its columns Code and
                    // Description for the lookup to succeed.
                    if (Text == "Reference No Help for Wastage")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // Purchase-order reference caption, the last single-title group before the
                    // bill-range captions.
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                    // The return reference caption and the From and To bill captions for the IU,
                    // TSR and SRH ranges are read together here. As with the item ranges, both
                    // ends of each range fill the fields the same way.
                    if (Text == "Reference No Help for Return" || Text == "From Bill for IU" || Text == "To Bill for IU" || Text == "From Bill for TSR" || Text == "To Bill for TSR" || Text == "From Bill for SRH" || Text == "To Bill for SRH")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            // Example: a bill row with Code "1001" and Description "Counter sale"
                            // gives cell1 = "Counter sale" and cell2 = "1001" in this branch.
                            cell1 = row.Cells["Description"].Value.ToString();
                            cell2 = row.Cells["Code"].Value.ToString();
                        }
                    }

                }
                else
                {
                    // Else branch, reached whenever rbtnDesc is unchecked. The same caption groups
                    // are tested again in the same order, but each block writes Code to cell1 and
                    // Description to cell2.
                    if (Text == "Customer Profile" || Text == "Customer Book Profile" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            // Same row lookup as in the checked branch; only the order of the two
                            // assignments below differs.
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            // Example: the row with Code "C10" and Description "Walk-in" now gives
                            // cell1 = "C10" and cell2 = "Walk-in", the reverse of the checked
                            // case.
                            cell1 = row.Cells["Code"].Value.ToString();
                            // If Code succeeded above but Description is null here, cell1 already
                            // carries the new code while cell2 keeps the previous text.
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // These are the billing captions again; in this branch they put the customer
                    // code first.
                    if (Text == "POS Billing" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Order booking and party ledger captions, with code first, mirroring the
                    // checked branch.
                    if (Text == "Order Booking" || Text == "PARTY LEDGER HELP")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Item-code captions in code-first order. Any caption added to one branch's
                    // list has to be added to the other as well, or the form fills the fields only
                    // for one setting of rbtnDesc.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "From Item Help for Customer Wise Set Sale" || Text == "To Item Help for Customer Wise Set Sale" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From Item Code(SR)" || Text == "Help for To Item Code(SR)" || Text == "BH Help for From Item Code" || Text == "BH Help for To Item Code" || Text == "CIH Help for Item Code" || Text == "CPGS Help for From Item Code" || Text == "CPGS Help for To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Bar Printing To Code" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Item Code" || Text == "To Item Help for Item Code" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase " || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help RI From Particular" || Text == "Help RI To Particular" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            // Example: item row Code "A100", Description "Widget" gives cell1 =
                            // "A100".
                            cell1 = row.Cells["Code"].Value.ToString();
                            // ...and cell2 = "Widget".
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Category captions, code first.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Settlement-mode caption, code first; like every group, it reads nothing when
                    // no cell is selected.
                    if (Text == "Help on Settlement Mode")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // UOM code caption, with the same column-name requirement as in the checked
                    // branch.
                    if (Text == "Help on UOM Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Supplier captions, with the supplier code placed in cell1.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code on Item Master" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Reference-number caption in code-first order.
                    if (Text == "Help for Reference No")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Employee captions and the internal-transfer receiver caption, with the code
                    // placed in cell1.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Transfer-issue reference caption, code first.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Transfer-receipt reference caption, code first.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Internal-transfer reference caption, code first.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Purchase-entry reference captions, screen and report, code first.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Wastage reference caption, code first.
                    if (Text == "Reference No Help for Wastage")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Purchase-order reference caption, code first.
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }

                    // Return reference and bill-range captions, code first. This is the last group
                    // checked; a caption not found in any list leaves cell1 and cell2 untouched.
                    if (Text == "Reference No Help for Return" || Text == "From Bill for IU" || Text == "To Bill for IU" || Text == "From Bill for TSR" || Text == "To Bill for TSR" || Text == "From Bill for SRH" || Text == "To Bill for SRH")
                    {
                        System.Windows.Forms.DataGridViewCell cells = null;
                        foreach (var selectedCell in dgvHELP.SelectedCells)
                        {
                            cells = (DataGridViewCell)selectedCell;
                            break;
                        }

                        if (cells != null)
                        {
                            System.Windows.Forms.DataGridViewRow row = cells.OwningRow;
                            cell1 = row.Cells["Code"].Value.ToString();
                            // After this assignment the try ends. An exception raised anywhere
                            // above is caught, SqlException first and then any other Exception,
                            // and in both cases the handler returns without reporting it.
                            cell2 = row.Cells["Description"].Value.ToString();
                        }
                    }
                }
            }
            catch (SqlException sqlEx)
            { sqlEx.ToString(); }
            catch (Exception err)
            { err.ToString(); }
        }
    }
}
