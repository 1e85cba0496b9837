/*
 * Collects a POS, a category range, an item code range and a date range, then opens
 * Report.CustomerWiseSetSaleForm with them. Load reads firm and session from the Owner form
 * through CriteriaTitle, sets the dates and fills the POS and category lists. The OK button and
 * the F1 and F2 lookups pass those two fields on, so they rely on Load having run with an Owner
 * set. PassValue and PassValue1 write a chosen code into the from and to code boxes.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Customer Wise Set Sale Report (ListofUser fills its item codes): the set items sold at a POS to
    /// customers, by category and item code range over a period (Report.CustomerWiseSetSaleForm).
    /// </summary>
    public partial class CustomerWiseSetSaleReport : Form
    {
        public string session, firm;

        public CustomerWiseSetSaleReport()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtFCODE.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtTCODE.Text = code;
        }

        private void CustomerWiseSetSaleReport_Load(object sender, EventArgs e)
        {
            try
            {
                // A throw at any step skips the rest of Load, so a field not yet assigned stays
                // null.
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Both category boxes get the same list, so any category can start or end the
                // range.
                CriteriaTitle.Fill(cmbFCat, "select Item_Description from APOS_Item_Category_Master", firm);
                CriteriaTitle.Fill(cmbTCat, "select Item_Description from APOS_Item_Category_Master", firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.CustomerWiseSetSaleForm f = new Report.CustomerWiseSetSaleForm();
            // The combo boxes and text boxes are passed as controls rather than as texts, while
            // the dates go as plain strings.
            f.DATA(cmbPOS, cmbFCat, cmbTCat, txtFCODE, txtTCODE, dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void CustomerWiseSetSaleReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("From Item Help for Customer Wise Set Sale");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("To Item Help for Customer Wise Set Sale");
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
