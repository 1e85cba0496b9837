using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Child Item History (ListofUser fills its item code): the bills of one item's child item at a POS
    /// over a period, summary or detailed (Report.ChildItemBillHistoryForm).
    /// </summary>
    public partial class ChildItemHistory : Form
    {
        public string session, firm;

        public ChildItemHistory()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbItemCode.Text = code;
        }

        private void ChildItemHistory_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                cmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ChildItemBillHistoryForm f = new Report.ChildItemBillHistoryForm();
            f.DATA(cmbPOS, dateFRM.Text, dateTO.Text, cmbItemCode, cmbChildItem, cmbType, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ChildItemHistory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("CIH Help for Item Code");
            }
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue.</summary>
        private void Help(string text)
        {
            ListofUser f = new ListofUser(this);
            f.TXTFData(text, cmbPOS, session, firm);
            f.Owner = this;
            f.Show();
        }
    }
}
