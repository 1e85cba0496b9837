using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Transfer Issue (Transfer menu, through AdminLogin): items issued out of a location, as
    /// TransferEntry keeps them: rows of APOS_Transfer_Issue under the location's "Transfer Issue"
    /// series that leave the location's stock; the day end (ASTRANSFERISSUE) takes the day's rows as
    /// stock out.
    /// </summary>
    public partial class TransferIssue : TransferEntry
    {
        public TransferIssue()
        {
            InitializeComponent();
            Entry("Transfer Issue", "APOS_Transfer_Issue", "-", () => new ListofUser(this), cmbPOS, txtDate, txtRefNo, txtICode, txtIDesc, txtMRP, numericUpDown1, dgvITEMENTRY);
        }

        private void TransferIssue_Load(object sender, EventArgs e)
        {
            Entry_Load(sender, e);
        }

        private void TransferIssue_KeyDown(object sender, KeyEventArgs e)
        {
            Entry_KeyDown(sender, e);
        }
    }
}
