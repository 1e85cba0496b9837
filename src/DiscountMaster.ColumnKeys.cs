/*
 * Each handler forwards its sender and event args to Column1_KeyPress, so a change to that one
 * filter alters input rules for every column from 3 to 14 at once. Since the same
 * KeyPressEventArgs is passed on, whatever Column1_KeyPress sets on it applies to the editing box
 * that raised the key.
 */
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Columns 3 to 14 take the same input as columns 1 and 2: digits, control keys, one '.'
        /// and one '+' (dataGridView1_EditingControlShowing attaches them to the editing box).
        /// </summary>
        private void Column3_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        /// <summary>
        /// Column names are not grid positions: Column15 sits between Column4 and Column5, and
        /// neither Column15 nor the checkbox Column16 has a handler in this list.
        /// </summary>
        private void Column4_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column5_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column6_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column7_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column8_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column9_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column10_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column11_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column12_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column13_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
        private void Column14_KeyPress(object sender, KeyPressEventArgs e) { Column1_KeyPress(sender, e); }
    }
}
