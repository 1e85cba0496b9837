/*
 * Gathers a POS code and a date or date range, then opens one of two tax collection report forms.
 * On load, firm and session are read from the owning form through CriteriaTitle, the date pickers
 * and POS list are filled, and the To date is locked. It unlocks only while the period option is
 * checked. OK passes the POS text, both dates, session and firm to the chosen report form's
 * TXTDATA before showing it.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "TCR-Tax Collection Report" (ADMINSUPERLOGIN opens it): the tax collected at a POS on one day
    /// (Report.TaxCollectionDailyForm) or over a period (TaxCollectionPDForm).
    /// </summary>
    public partial class DailyTaxCollection : Form
    {
        /// <summary>
        /// Filled once in Load and passed unchanged to whichever report form OK opens.
        /// </summary>
        public string session, firm;

        public DailyTaxCollection()
        {
            InitializeComponent();
        }

        private void DailyTaxCollection_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Locked after SetDate has filled it. rbtnPeriodically_CheckedChanged is the only
                // place that re-enables it.
                dateTO.Enabled = false;
            }
            catch (Exception ex)
            {
                // A failure at any step stops the remaining steps, so later controls may stay
                // empty while the form remains open.
                MessageBox.Show(ex.Message);
            }
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            dateTO.Enabled = rbtnPeriodically.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any state other than Daily checked, including neither option checked, takes the
            // period branch.
            if (rbtnDaily.Checked)
            {
                Report.TaxCollectionDailyForm f = new Report.TaxCollectionDailyForm();
                // dateFRM is sent as both start and end, so the report spans exactly one day.
                f.TXTDATA(cmbPOS.Text, dateFRM.Text, dateFRM.Text, session, firm);
                f.Show();
            }
            else
            {
                Report.TaxCollectionPDForm f = new Report.TaxCollectionPDForm();
                f.TXTDATA(cmbPOS.Text, dateFRM.Text, dateTO.Text, session, firm);
                f.Show();
            }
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
