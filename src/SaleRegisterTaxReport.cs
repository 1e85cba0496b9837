/*
 * Collects criteria for a POS tax register and opens either the sales report or the cancelled sale
 * returns report. Load fills the firm and session from the owner and presets the dates, the POS
 * list and the first report. Show passes the POS, both date texts and a Daily/Periodically word to
 * the chosen form.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SR-Sale Register(Tax)" (ADMINSUPERLOGIN opens it): the tax register of the sales
    /// (Report.SaleRegisterTaxFrom) or of the cancelled sale returns (SaleReturnCancelFrom) of a POS, for
    /// one day or a period.
    /// </summary>
    public partial class SaleRegisterTaxReport : Form
    {
        public string session, firm;

        public SaleRegisterTaxReport()
        {
            InitializeComponent();
        }

        private void SaleRegisterTaxReport_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                cmbReport.SelectedIndex = 0;
                // Daily is checked by default, so To Date stays off until
                // rbtnPeriodically_CheckedChanged turns it on.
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
            // Both date texts are sent in either mode, so a daily report also receives the
            // disabled To Date text. This word is the only thing that marks the mode.
            string type = rbtnDaily.Checked ? "Daily" : "Periodically";
            // Any text other than "Sale" opens the cancelled return report. That includes an empty
            // selection, which happens when Load failed before choosing one.
            if (cmbReport.Text == "Sale")
            {
                Report.SaleRegisterTaxFrom f = new Report.SaleRegisterTaxFrom();
                f.STAXData(cmbPOS.Text, dateFRM.Text, dateTO.Text, type, session, firm);
                f.Show();
            }
            else
            {
                Report.SaleReturnCancelFrom f = new Report.SaleReturnCancelFrom();
                f.STAXData(cmbPOS.Text, dateFRM.Text, dateTO.Text, type, session, firm);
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
