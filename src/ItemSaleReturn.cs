/*
 * Collects a POS code, period, item code range and item type, and hands them to
 * Report.ItemSaleReturnForm. Load takes firm and session from the owning form through
 * CriteriaTitle and then fills the POS list, so if Load fails those fields stay null. F1 and F2
 * open a lookup window, and its choice lands in the From or To code box.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Sale Return (ListofUser fills its item codes): the items returned at a POS in an item code
    /// range over a period (Report.ItemSaleReturnForm).
    /// </summary>
    public partial class ItemSaleReturn : Form
    {
        public string session, firm;

        public ItemSaleReturn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only code is used and desc is ignored. PassValue1 does the same for the To box.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            cmbFICode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbTICode.Text = code;
        }

        private void ItemSaleReturn_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Index 0 is "ITEM", so cmbType.Text is ITEM unless Load threw before this line.
                cmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ItemSaleReturnForm f = new Report.ItemSaleReturnForm();
            // Dates go as picker text in the "dd MMMM yyyy" format. Only the two item codes are
            // trimmed.
            f.SummaryData(cmbPOS.Text, dateFRM.Text, dateTO.Text, cmbFICode.Text.Trim(), cmbTICode.Text.Trim(), session, firm, cmbType.Text);
            // The report is modeless, so each click opens another report window.
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // CancelButton is btnClose, so Escape also reaches this prompt.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ItemSaleReturn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets F1 and F2 work whichever control has focus.
            if (e.KeyCode == Keys.F1)
            {
                Help("Help for From Item Code(SR)");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("Help for To Item Code(SR)");
            }
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue.</summary>
        private void Help(string text)
        {
            // Every key press creates a new lookup, owned by this form.
            ListofUser f = new ListofUser(this);
            f.TXTFData(text, cmbPOS, session, firm);
            f.Owner = this;
            f.Show();
        }
    }
}
