/*
 * On load the form reads the firm and session from its owner through CriteriaTitle, sets the bill
 * date and fills the POS and bill-format lists. The Show button then builds one of three report
 * forms, chosen by the report kind, and hands it the current control values. The firm and session
 * fields are set only in the load handler, so if that handler throws before assigning them they
 * stay null for every later report call. Closing asks for confirmation first.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BP-Bill Reprint" (ADMINSUPERLOGIN opens it): reprints a bill of a POS and date in its bill format
    /// (Report.ReprintBillReport) or the plain format (ReprintBillReport1), or a range of bills
    /// (ReprintBillReportRange).
    /// </summary>
    public partial class RePrintBill : Form
    {
        /// <summary>
        /// Filled once by RePrintBill_Load and passed on to the report forms; the single-bill calls
        /// pass firm twice.
        /// </summary>
        public string session, firm;

        public RePrintBill()
        {
            InitializeComponent();
        }

        private void RePrintBill_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                CriteriaTitle.Fill(cmbBillType, "select BillType from AUTO_BILLTYPE where Firm=@Firm", firm);
                // Index 0 makes "Bill" the default report and the blank entry the default set, so
                // cmbReport always holds one of its three texts.
                cmbReport.SelectedIndex = 0;
                cmbSet.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the bill number is checked; the POS, bill format and to-bill boxes may still be
            // blank.
            if (string.IsNullOrEmpty(cmbBillNo.Text.Trim()))
            {
                MessageBox.Show("Please Enter Bill No");
                cmbBillNo.Focus();
                return;
            }
            // Dispatch compares the exact item text, so renaming an item in the designer list
            // without changing these strings sends it to the range branch.
            if (cmbReport.Text == "Bill")
            {
                Report.ReprintBillReport f = new Report.ReprintBillReport();
                f.BILLNO(cmbPOS, cmbBillNo, dateFRM.Text, "", firm, "", "", "", "", cmbBillType.Text, session, firm, "", cmbSet.Text);
                f.Show();
            }
            else if (cmbReport.Text == "Bill (Format 1)")
            {
                Report.ReprintBillReport1 f = new Report.ReprintBillReport1();
                f.BILLNO(cmbPOS, cmbBillNo, dateFRM.Text, "", firm, "", "", "", "", cmbBillType.Text, session, firm, "", cmbSet.Text);
                f.Show();
            }
            else
            {
                // The range report gets neither the POS, the bill format nor the set.
                Report.ReprintBillReportRange f = new Report.ReprintBillReportRange();
                f.BILLRANGE(cmbBillNo, cmbToBill, dateFRM.Text, "", firm);
                f.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Because btnClose is also the CancelButton, pressing Escape brings up this same
            // prompt; Cancel leaves the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
