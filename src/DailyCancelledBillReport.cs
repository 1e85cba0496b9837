/*
 * Reads the firm and session from the owner form on Load, then on Show passes them with the chosen
 * POS code and date text to a one-day or a period cancelled-bill report form. The two report forms
 * are chosen by which radio button is checked, and the To Date picker is enabled only in period
 * mode.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "DCB-Daily Cancelled Bill" (ADMINSUPERLOGIN opens it): the cancelled bills of a POS on one day
    /// (Report.DCancelledBillForm) or over a period (DCancelledBillFormPD).
    /// </summary>
    public partial class DailyCancelledBillReport : Form
    {
        public string session, firm;

        public DailyCancelledBillReport()
        {
            InitializeComponent();
        }

        private void DailyCancelledBillReport_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Daily starts checked in the designer, so To Date begins disabled to match.
                dateTO.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            dateTO.Enabled = rbtnPeriodically.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rbtnDaily.Checked)
            {
                Report.DCancelledBillForm f = new Report.DCancelledBillForm();
                // Daily mode sends the From Date text in both date slots, so the report covers a
                // single day; the text follows the picker's "dd MMMM yyyy" format.
                f.DPData(dateFRM.Text, cmbPOS.Text, dateFRM.Text, session, firm);
                f.Show();
            }
            else
            {
                Report.DCancelledBillFormPD f = new Report.DCancelledBillFormPD();
                f.DPData(dateFRM.Text, cmbPOS.Text, dateTO.Text, session, firm);
                f.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton, so Esc reaches this prompt too; Cancel
            // keeps the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
