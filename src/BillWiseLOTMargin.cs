/*
 * Reads the firm and session from the owning form on load, opens the item margin report on Show,
 * and asks before closing. Enter maps to Show and Escape to Close through the accept and cancel
 * buttons.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BWLMR-Bill Wise Lot Margin Report" (ADMINSUPERLOGIN opens it): the margin of every purchase lot
    /// (Report.ItemMarginForm, which takes no criteria).
    /// </summary>
    public partial class BillWiseLOTMargin : Form
    {
        public string session, firm;

        public BillWiseLOTMargin()
        {
            InitializeComponent();
        }

        private void BillWiseLOTMargin_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs on Load rather than in the constructor, because Owner is only set by
                // then. If a lookup throws, the fields after it stay unset and the error is only
                // shown.
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ItemMarginForm f = new Report.ItemMarginForm();
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
