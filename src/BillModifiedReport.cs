/*
 * Collects a POS and a date range, then opens Report.BillModifyForm with their display text. Load
 * takes firm and session from the owner form, sets both pickers and fills the POS list. There is
 * no key handler: Enter triggers Show through AcceptButton, and Escape triggers Close through
 * CancelButton.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BMR-Bill Modify Report" (ADMINSUPERLOGIN opens it): the bills modified at a POS over a period
    /// (Report.BillModifyForm).
    /// </summary>
    public partial class BillModifiedReport : Form
    {
        public string session, firm;

        public BillModifiedReport()
        {
            InitializeComponent();
        }

        private void BillModifiedReport_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
            }
            catch (Exception ex)
            {
                // A failing step skips the rest, leaving the pickers or the POS list unset.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.BillModifyForm f = new Report.BillModifyForm();
            // With an empty POS list, cmbPOS.Text is an empty string.
            f.DPData(dateFRM.Text, dateTO.Text, cmbPOS.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
