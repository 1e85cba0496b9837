using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "CWSR-Customer Wise Sale Report" (ADMINSUPERLOGIN opens it; ListofUser fills its customer codes):
    /// the sale of a POS to a customer code range over a period (Report.CustomerWiseSaleForm).
    /// </summary>
    public partial class CustomerWiseSale : Form
    {
        public string session, firm;

        public CustomerWiseSale()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtFCust.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtTCust.Text = code;
        }

        private void CustomerWiseSale_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.CustomerWiseSaleForm f = new Report.CustomerWiseSaleForm();
            f.Data(cmbPOS.Text, txtFCust.Text.Trim(), txtTCust.Text.Trim(), dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void CustomerWiseSale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("From Customer Help");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("To Customer Help");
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
