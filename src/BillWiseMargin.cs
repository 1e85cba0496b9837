/*
 * Collects a POS code and a date or date range, then opens the margin analysis report with them.
 * On load it takes the firm and session from the owner, sets both date pickers and fills the POS
 * list. The To date stays locked until Periodically is chosen.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BWMR-Bill Wise Margin Report" (ADMINSUPERLOGIN opens it): the margin on the bills of a POS on one
    /// day or over a period (Report.MarginAnalysisForm).
    /// </summary>
    public partial class BillWiseMargin : Form
    {
        public string session, firm;

        public BillWiseMargin()
        {
            InitializeComponent();
        }

        private void BillWiseMargin_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                // FillPOS uses the firm, so it has to come after the Firm lookup.
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // The designer checks Daily by default, so the To date starts disabled to match.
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
            Report.MarginAnalysisForm f = new Report.MarginAnalysisForm();
            // Both date texts are sent in the picker's dd MMMM yyyy format, even in Daily mode.
            // The mode is sent as the word Daily or Periodically.
            f.MarginData(cmbPOS.Text, dateFRM.Text, dateTO.Text, rbtnDaily.Checked ? "Daily" : "Periodically", session, firm);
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
