using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "VST-Vat Sat Tax" (ADMINSUPERLOGIN opens it): the VAT/SAT summary of a POS over a period
    /// (Report.VSFORM), or by an item group range (GVSForm).
    /// </summary>
    public partial class VSSUMMARY : Form
    {
        public string session, firm;

        public VSSUMMARY()
        {
            InitializeComponent();
        }

        private void VSSUMMARY_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Both ends of the group range list the same group codes of the firm.
                CriteriaTitle.Fill(cmbFrmGroup, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
                CriteriaTitle.Fill(cmbToGroup, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
                // Selecting the first entry means Ok always has a report to open.
                cmbReport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the exact text "VS Summary" opens the period summary; every other choice opens
            // the group report.
            if (cmbReport.Text == "VS Summary")
            {
                Report.VSFORM f = new Report.VSFORM();
                // The location combo itself is passed, not its text.
                f.DATA(cmbPOS, dateFRM.Text, dateTO.Text, session, firm);
                f.Show();
            }
            else
            {
                Report.GVSForm f = new Report.GVSForm();
                f.DATA(cmbPOS, cmbFrmGroup, cmbToGroup, dateFRM.Text, dateTO.Text, session, firm);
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
