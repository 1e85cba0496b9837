/*
 * Collects criteria for two sale reports and opens the chosen report form without waiting for it
 * to close. On load, firm and session are read from the owning form and passed on to the report,
 * so this form must be shown with an Owner. The To Date picker is enabled only while Periodically
 * is checked. Daily starts checked, so loading the form disables it.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BSR-Brand Sale Report" (ADMINSUPERLOGIN opens it): the sale of a POS for one brand and rate on one
    /// day or over a period (Report.BrandSaleForm), or by a brand (publisher) range over a period, of
    /// main (MI) or child items (PUBLISHERFORM).
    /// </summary>
    public partial class PUBLISHERWISE : Form
    {
        public string session, firm;

        public PUBLISHERWISE()
        {
            InitializeComponent();
        }

        private void PUBLISHERWISE_Load(object sender, EventArgs e)
        {
            try
            {
                // firm must be read before the fills below, which query with it.
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbFrmBrand, "select Brand_Description from APOS_Brand order by Brand_Description", firm);
                CriteriaTitle.Fill(cmbToBrand, "select Brand_Description from APOS_Brand order by Brand_Description", firm);
                cmbReport.SelectedIndex = 0;
                cmbType.SelectedIndex = 0;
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
            if (cmbReport.Text == "Brand Sale")
            {
                Report.BrandSaleForm f = new Report.BrandSaleForm();
                // Both dates go as the pickers' display text in dd MMMM yyyy form. The mode is
                // named as a string, and dateTO.Text is passed even in Daily mode.
                f.GETDATA(cmbPOS, cmbFrmBrand, cmbRate, dateFRM.Text, dateTO.Text, rbtnDaily.Checked ? "Daily" : "Periodically", session, firm);
                f.Show();
            }
            else
            {
                Report.PUBLISHERFORM f = new Report.PUBLISHERFORM();
                // In Daily mode the From date is passed as both ends, so the range covers one day.
                f.DATA(cmbPOS, cmbFrmBrand, cmbToBrand, dateFRM.Text, rbtnDaily.Checked ? dateFRM.Text : dateTO.Text, cmbType, firm, session);
                f.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
