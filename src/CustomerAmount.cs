/*
 * Collects the criteria for a customer amount report and opens the chosen report form. Load takes
 * the firm, session and period from the owning form through CriteriaTitle, and fills both customer
 * combo boxes with every Cust_Code in code order. F1 and F2 open the ListofUser lookup; PassValue
 * writes the pick into the from box and PassValue1 into the to box. OK then hands the boxes, dates
 * and session to the bill form, or opens the customer list with no criteria.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "CAR-Customer Amount Report" (ADMINSUPERLOGIN opens it; ListofUser fills its customer codes): the
    /// bill amounts of a customer code range over a period (Report.CustomerBillForm), or the list of
    /// customers (CustomerReportForm).
    /// </summary>
    public partial class CustomerAmount : Form
    {
        public string session, firm;

        public CustomerAmount()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmCust.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToCust.Text = code;
        }

        private void CustomerAmount_Load(object sender, EventArgs e)
        {
            try
            {
                // The steps run in order inside one try. If any step throws, its message is shown
                // and the later steps are skipped, so a failing customer query, for example,
                // leaves cmbReport with no selection.
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.Fill(cmbFrmCust, "select Cust_Code from APOS_Customer order by Cust_Code", firm);
                CriteriaTitle.Fill(cmbToCust, "select Cust_Code from APOS_Customer order by Cust_Code", firm);
                cmbReport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cmbReport.Text == "Customer List")
            {
                Report.CustomerReportForm c = new Report.CustomerReportForm();
                c.Show();
                return;
            }
            Report.CustomerBillForm f = new Report.CustomerBillForm();
            // The combo boxes themselves are passed rather than their text, and the dates go as
            // the pickers' displayed text.
            f.GETDATA(cmbFrmCust, cmbToCust, firm, dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void CustomerAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("Cust Code Help For FCUSTAMT");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("Cust Code Help For TCUSTAMT");
            }
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue.</summary>
        private void Help(string text)
        {
            ListofUser f = new ListofUser(this);
            f.TXTASFData(text, "", session, firm);
            f.Owner = this;
            f.Show();
        }
    }
}
