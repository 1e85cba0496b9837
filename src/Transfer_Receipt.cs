using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Transfer Receipt (Transfer menu, through AdminLogin): items received into a location, as
    /// TransferEntry keeps them: rows of APOS_Transfer_Receipt under the location's "Transfer
    /// Receipt" series that come into the location's stock; the day end (ASTRANSFERRECEIPT) takes
    /// the day's rows as stock in.
    /// </summary>
    public partial class Transfer_Receipt : TransferEntry
    {
        public Transfer_Receipt()
        {
            InitializeComponent();
            Entry("Transfer Receipt", "APOS_Transfer_Receipt", "+", () => new ListofUser(this), cmbPOS, txtDate, txtRefNo, txtICode, txtIDesc, txtMRP, numericUpDown1, dgvITEMENTRY);
        }

        private void Transfer_Receipt_Load(object sender, EventArgs e)
        {
            Entry_Load(sender, e);
        }

        private void Transfer_Receipt_KeyDown(object sender, KeyEventArgs e)
        {
            Entry_KeyDown(sender, e);
        }
    }
}
