/*
 * Collects a customer code and a period for the customer ledger and opens
 * Report.CustomerLedgerForm with them. Load takes the firm, session and dates from the owning form
 * through CriteriaTitle. F1 opens the ListofUser lookup, and PassValue writes the pick into
 * txtCustCode.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "CLR-Customer Ledger Report" (ADMINSUPERLOGIN opens it; ListofUser fills its customer code): the
    /// ledger of one customer over a period (Report.CustomerLedgerForm).
    /// </summary>
    public partial class CustomerLedger : Form
    {
        public string session, firm;

        public CustomerLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCustCode.Text = code;
        }

        private void CustomerLedger_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A code of only spaces counts as empty after Trim, and the trimmed code is what
            // reaches the report.
            if (string.IsNullOrEmpty(txtCustCode.Text.Trim()))
            {
                MessageBox.Show("Please Select Customer Code");
                txtCustCode.Focus();
                return;
            }
            Report.CustomerLedgerForm f = new Report.CustomerLedgerForm();
            // The dates go as the pickers' text in their dd MMMM yyyy format, with the month spelt
            // out, not as DateTime values.
            f.Data(dateFRM.Text, dateTO.Text, txtCustCode.Text.Trim(), session, firm);
            f.Show();
        }

        /// <summary>
        /// The designer makes this button the form's CancelButton, so Escape also asks before
        /// closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches this handler whichever control has focus.
        /// </summary>
        private void CustomerLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("Customer Ledger Help");
            }
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue.</summary>
        private void Help(string text)
        {
            ListofUser f = new ListofUser(this);
            f.TXTASFData(text, "", session, firm);
            f.Owner = this;
            f.Show();
        }
    }
}
