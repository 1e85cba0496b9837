using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "CGCR-Customer GC Report" (ADMINSUPERLOGIN opens it; ListofUser fills its customer codes): the sale
    /// of a POS to a customer code range in one item group or category over a period, detailed
    /// (Report.CustomerGroupForm) or summary (CustomerSummaryForm).
    /// </summary>
    public partial class CustomerGC : Form
    {
        public string session, firm;

        public CustomerGC()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbCustomer.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToCust.Text = code;
        }

        private void CustomerGC_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbCustomer, "select Cust_Code from APOS_Customer order by Cust_Code", firm);
                CriteriaTitle.Fill(cmbToCust, "select Cust_Code from APOS_Customer order by Cust_Code", firm);
                cmbType.SelectedIndex = 0;
                cmbReport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Lists the item groups or the item categories, as the report is by group or by category.</summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmbGC.Text = "";
                if (cmbType.Text == "Group")
                    CriteriaTitle.Fill(cmbGC, "select distinct GroupCode from APOS_Group_Master where Firm=@Firm", firm);
                else
                    CriteriaTitle.Fill(cmbGC, "select Item_Description from APOS_Item_Category_Master", firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cmbReport.Text == "Detailed")
            {
                Report.CustomerGroupForm f = new Report.CustomerGroupForm();
                f.GCData(cmbPOS, cmbGC, cmbCustomer, cmbToCust, dateFRM.Text, dateTO.Text, cmbType.Text, session, firm);
                f.Show();
            }
            else
            {
                Report.CustomerSummaryForm f = new Report.CustomerSummaryForm();
                f.GCData(cmbPOS, cmbGC, cmbCustomer, cmbToCust, dateFRM.Text, dateTO.Text, cmbType.Text, session, firm);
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

        private void CustomerGC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("Cust Code Help For GC");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("Cust Code Help For ToGC");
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
