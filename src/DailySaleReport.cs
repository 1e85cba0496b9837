using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SR-Sale Report" (ADMINSUPERLOGIN opens it): the sale of one day (Report.SaleReportForm) or of
    /// a period (Report.SaleReportFormPD) at a POS, with or without the customer, all bills or only
    /// those of GST (or non-GST) customers.
    /// </summary>
    public partial class DailySaleReport : Form
    {
        public string session, firm;

        public DailySaleReport()
        {
            InitializeComponent();
        }

        private void DailySaleReport_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                cmbCustomer.SelectedIndex = 0;
                cmbGST.SelectedIndex = 0;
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
            // SaleReportForm(PD) read "WOC" as the plain bill report without the customer.
            string cust = cmbCustomer.SelectedIndex == 1 ? "WOC" : "WC";
            if (rbtnDaily.Checked)
            {
                Report.SaleReportForm f = new Report.SaleReportForm();
                f.PDData(dateFRM.Text, cmbPOS.Text, dateFRM.Text, cust, session, firm, cmbGST.Text);
                f.Show();
            }
            else
            {
                Report.SaleReportFormPD f = new Report.SaleReportFormPD();
                f.PDData(dateFRM.Text, cmbPOS.Text, dateTO.Text, cust, session, firm, cmbGST.Text);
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
