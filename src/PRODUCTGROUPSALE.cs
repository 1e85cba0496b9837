/*
 * Collects the criteria for the product group sale report. On load it reads the firm, session and
 * dates from the owner window through CriteriaTitle and fills the POS list for that firm. F1 and
 * F2 open the lookup list for the from and to item codes, and PassFICValue and PassTICValue write
 * a chosen code into those boxes. OK hands the POS, dates, code boxes, session and firm to the
 * report form, so Load must have run first.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Product Group Sale (ListofUser fills its item codes): the child products sold at a POS in an item
    /// code range over a period (Report.PRODUCTGROUPSALEFORM).
    /// </summary>
    public partial class PRODUCTGROUPSALE : Form
    {
        public string session, firm;

        public PRODUCTGROUPSALE()
        {
            InitializeComponent();
        }

        public void PassFICValue(string code, string desc)
        {
            txtFROMCODE.Text = code;
        }

        public void PassTICValue(string code, string desc)
        {
            txtTOCODE.Text = code;
        }

        private void PRODUCTGROUPSALE_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set before the form loads, as Login sets it before Show. If any
                // step throws, its message is shown and the remaining steps are skipped, which can
                // leave firm or session null for the report.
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
            Report.PRODUCTGROUPSALEFORM f = new Report.PRODUCTGROUPSALEFORM();
            f.DATA(cmbPOS, dateFRM.Text, dateTO.Text, txtFROMCODE, txtTOCODE, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel leaves it open with its criteria intact.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PRODUCTGROUPSALE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help("CPGS Help for From Item Code");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("CPGS Help for To Item Code");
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
