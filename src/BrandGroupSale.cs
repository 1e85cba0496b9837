/*
 * Gathers criteria for a brand and group sales report and hands them to a new
 * Report.BrandGroupForm. On load, firm and session come from the owning form through
 * CriteriaTitle, which also sets the dates and fills the POS, group and brand lists. Show passes
 * the combo boxes themselves, the date texts, a mode string, session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BGR-Brand Group Report" (ADMINSUPERLOGIN opens it): the sale of a POS by item group and brand, on
    /// one day or over a period (Report.BrandGroupForm).
    /// </summary>
    public partial class BrandGroupSale : Form
    {
        public string session, firm;

        public BrandGroupSale()
        {
            InitializeComponent();
        }

        private void BrandGroupSale_Load(object sender, EventArgs e)
        {
            try
            {
                // Firm is read first because the group query's @Firm parameter is given this
                // value.
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbGroup, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
                CriteriaTitle.Fill(cmbBrand, "select Brand_Description from APOS_Brand order by Brand_Description", firm);
                // Daily starts checked, so the To date stays off until Periodically is chosen.
                dateTO.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This fires on both check and uncheck, so picking Daily disables the To date again.
        /// </summary>
        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            dateTO.Enabled = rbtnPeriodically.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.BrandGroupForm f = new Report.BrandGroupForm();
            // Both date texts go in "dd MMMM yyyy" form, even in Daily mode.
            f.GETDATA(cmbPOS, cmbGroup, cmbBrand, dateFRM.Text, dateTO.Text, rbtnDaily.Checked ? "Daily" : "Periodically", session, firm);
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
