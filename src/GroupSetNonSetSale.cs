using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "GR-Group Report" (ADMINSUPERLOGIN opens it): the sale of a POS in one item group (or all), of
    /// plain items or of set (child) items, on one day or over a period (Report.GroupSellForm).
    /// </summary>
    public partial class GroupSetNonSetSale : Form
    {
        public string session, firm;

        public GroupSetNonSetSale()
        {
            InitializeComponent();
        }

        private void GroupSetNonSetSale_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbGroup, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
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
            // GroupSellForm reads "WOSET" as the plain items and anything else as the child items.
            Report.GroupSellForm f = new Report.GroupSellForm();
            f.GRPDATA(cmbPOS, cmbGroup.Text.Trim(), dateFRM.Text, dateTO.Text, rbtnDaily.Checked ? "Daily" : "Periodically", session, firm, cmbType.SelectedIndex == 0 ? "WOSET" : "SET");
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
