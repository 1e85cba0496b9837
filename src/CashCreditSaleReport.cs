/*
 * Collects a POS code, a sale kind, a cash-sale grouping and one or two dates, then opens a
 * matching report form when Show is clicked. Load reads firm and session through CriteriaTitle
 * from the owning form, and btnOk_Click hands them, with the control texts, to the chosen report's
 * DPData before showing it.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "CCSR-Cash Credit Sale Report" (ADMINSUPERLOGIN opens it): cash, credit or cash/credit sale of a
    /// POS for one day (Report.CashSaleForm, CreditSaleForm, CashCreditSaleForm) or a period (their PD
    /// forms); cash sale by bill or by date.
    /// </summary>
    public partial class CashCreditSaleReport : Form
    {
        /// <summary>
        /// Filled on load and passed unchanged to every report form this screen opens.
        /// </summary>
        public string session, firm;

        public CashCreditSaleReport()
        {
            InitializeComponent();
        }

        private void CashCreditSaleReport_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                cmbSale.SelectedIndex = 0;
                cmbType.SelectedIndex = 0;
                // To Date starts disabled because Daily is checked by default;
                // rbtnPeriodically_CheckedChanged enables it when Periodically is chosen.
                dateTO.Enabled = false;
            }
            catch (Exception ex)
            {
                // A failure in any setup call is only shown, and the form stays open with whatever
                // was filled before it.
                MessageBox.Show(ex.Message);
            }
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            dateTO.Enabled = rbtnPeriodically.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Daily reports receive only dateFRM; period reports also receive dateTO as their
            // third argument.
            if (rbtnDaily.Checked)
            {
                // The branch is chosen by the combo's text, so "Cash/Credit" falls through to the
                // last branch.
                if (cmbSale.Text == "Cash")
                {
                    Report.CashSaleForm f = new Report.CashSaleForm();
                    // cmbType.Text ("Bill" or "Date") is passed to every report, credit ones
                    // included.
                    f.DPData(dateFRM.Text, cmbPOS.Text, session, firm, cmbType.Text);
                    f.Show();
                }
                else if (cmbSale.Text == "Credit")
                {
                    Report.CreditSaleForm f = new Report.CreditSaleForm();
                    f.DPData(dateFRM.Text, cmbPOS.Text, session, firm, cmbType.Text);
                    f.Show();
                }
                else
                {
                    Report.CashCreditSaleForm f = new Report.CashCreditSaleForm();
                    f.DPData(dateFRM.Text, cmbPOS.Text, session, firm, cmbType.Text);
                    f.Show();
                }
            }
            else if (cmbSale.Text == "Cash")
            {
                Report.CashSaleFormPD f = new Report.CashSaleFormPD();
                f.DPData(dateFRM.Text, cmbPOS.Text, dateTO.Text, session, firm, cmbType.Text);
                f.Show();
            }
            else if (cmbSale.Text == "Credit")
            {
                Report.CreditSaleFormPD f = new Report.CreditSaleFormPD();
                f.DPData(dateFRM.Text, cmbPOS.Text, dateTO.Text, session, firm, cmbType.Text);
                f.Show();
            }
            else
            {
                Report.CashCreditSaleFormPD f = new Report.CashCreditSaleFormPD();
                f.DPData(dateFRM.Text, cmbPOS.Text, dateTO.Text, session, firm, cmbType.Text);
                f.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel keeps the form open; since btnClose is the CancelButton, Esc raises the same
            // prompt.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
