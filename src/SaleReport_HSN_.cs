using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Sale Report (HSN) (ListofUser fills its bill numbers): the sale of a POS by HSN code, or by HSN and
    /// bill, over a period and an optional bill range, of main (MI) or child items
    /// (Report.HSNSALEREPORTFORM).
    /// </summary>
    public partial class SaleReport_HSN_ : Form
    {
        public string session, firm;

        public SaleReport_HSN_()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtFRMBILL.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtTOBILL.Text = code;
        }

        private void SaleReport_HSN__Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                cmbReport.SelectedIndex = 0;
                cmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.HSNSALEREPORTFORM f = new Report.HSNSALEREPORTFORM();
            f.HSNDATA(cmbPOS, txtFRMBILL, txtTOBILL, dateFRM.Text, dateTO.Text, cmbType, cmbReport.Text == "HSN" ? "HSN" : "BILL", session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void SaleReport_HSN__KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("From Bill for SRH");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("To Bill for SRH");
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
