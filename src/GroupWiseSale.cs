/*
 * Collects the criteria for a group sale report. On load it reads the firm and session from the
 * owner form and fills the POS list and both group lists for that firm. Show then passes the
 * controls and the chosen mode to Report.GroupSaleForm and opens it modelessly. The To Date picker
 * is enabled only while Periodically is checked.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "GSR-Group Sale Report" (ADMINSUPERLOGIN opens it): the sale of a POS by item group, for a group
    /// range or all groups, on one day or over a period (Report.GroupSaleForm).
    /// </summary>
    public partial class GroupWiseSale : Form
    {
        /// <summary>
        /// These are set in Load; if Load throws first, they stay null and Show passes them as they
        /// are.
        /// </summary>
        public string session, firm;

        public GroupWiseSale()
        {
            InitializeComponent();
        }

        private void GroupWiseSale_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbFrmGroup, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
                CriteriaTitle.Fill(cmbToGroup, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
                // Daily starts checked, so To Date starts disabled.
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
            Report.GroupSaleForm f = new Report.GroupSaleForm();
            // The group combos are passed as controls, not as text, and dateTO.Text is passed even
            // in Daily mode.
            f.GETDATA(cmbPOS, cmbFrmGroup, cmbToGroup, dateFRM.Text, dateTO.Text, rbtnDaily.Checked ? "Daily" : "Periodically", session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Esc also lands here because the designer sets this button as CancelButton.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
