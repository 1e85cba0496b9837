/*
 * Collects a POS, a date range, a from/to item code range and a Summary or Detailed choice, then
 * opens Report.BillHistoryForm with them. Load takes firm and session from the owner form, sets
 * both date pickers, fills the POS list and selects the first report type. The item codes can be
 * typed, or chosen from a lookup list opened with F1 or F2; PassValue and PassValue1 write the
 * picked code into the matching combo.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "BH-Bill History" (ADMINSUPERLOGIN opens it; ListofUser fills its item codes): the bills of an item
    /// code range at a POS over a period, summary or detailed (Report.BillHistoryForm).
    /// </summary>
    public partial class BillHistory : Form
    {
        public string session, firm;
        string userlevel;
        string operationaluid;
        string sname;
        string cashier;

        public BillHistory()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            // Only the code is shown; desc is ignored.
            cmbFrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbToCode.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            // An empty or null name gives "Admin", while SNMDATA("A1") gives "A1".
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        private void BillHistory_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Index 0 is "Summary", the first of the two designer items, so the list never
                // starts empty.
                cmbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.BillHistoryForm f = new Report.BillHistoryForm();
            // The combo boxes themselves are passed, not their text, so the report reads their
            // state at call time. The dates go as text in the pickers' "dd MMMM yyyy" format.
            f.DATA(cmbPOS, dateFRM.Text, dateTO.Text, cmbFrmCode, cmbToCode, cmbType, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so F1 and F2 reach this handler even while a child
        /// control has focus. Escape reaches btnClose_Click through CancelButton.
        /// </summary>
        private void BillHistory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("BH Help for From Item Code");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("BH Help for To Item Code");
            }
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue.</summary>
        private void Help(string text)
        {
            // Each press creates and shows a new modeless list, so pressing F1 twice opens two
            // lists.
            ListofUser f = new ListofUser(this);
            f.TXTFData(text, cmbPOS, session, firm);
            f.Owner = this;
            f.Show();
        }
    }
}
