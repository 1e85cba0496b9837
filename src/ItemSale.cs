/*
 * Collects report criteria and opens one of eight report forms, chosen by report type and by Daily
 * or Periodically. Load reads firm and session from the owner form, sets the dates, fills the POS
 * list and picks default entries. The Periodically button switches To Date on and off. F1 and F2
 * open a lookup list whose pick comes back into the item range boxes through PassValue and
 * PassValue1.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Item Sale (ListofUser fills its item codes): the items sold at a POS in an item code range
    /// (Report.ItemSaleForm for one day, ItemSalePDForm for a period), the sale by item category
    /// range (ItemCategoryWiseSaleForm, ItemCategoryWiseSalePDForm), or the items sold most or least
    /// (TopSaleForm, BottomSaleForm and their PD forms).
    /// </summary>
    public partial class ItemSale : Form
    {
        public string session, firm;

        public ItemSale()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFICode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbTICode.Text = code;
        }

        private void ItemSale_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Index 0 selects Item Sale, ALL and Summary, the first entries the designer
                // loads.
                cmbReport.SelectedIndex = 0;
                cmbType.SelectedIndex = 0;
                cmbLayout.SelectedIndex = 0;
                // Daily starts checked in the designer, so only From Date applies until
                // Periodically is chosen.
                dateTO.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck, so choosing Daily again disables To Date.
            dateTO.Enabled = rbtnPeriodically.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Report choice and Daily/Periodically together pick the form. A daily report passes
            // From Date as both ends of the range, so a from date of 05 March gives 05 March to 05
            // March. Dates go as their displayed dd MMMM yyyy text.
            string from = cmbFICode.Text.Trim(), to = cmbTICode.Text.Trim();
            if (cmbReport.Text == "Item Sale" && rbtnDaily.Checked)
            {
                Report.ItemSaleForm f = new Report.ItemSaleForm();
                f.SummaryData(cmbPOS.Text, dateFRM.Text, dateFRM.Text, from, to, session, firm, cmbType.Text);
                f.Show();
            }
            else if (cmbReport.Text == "Item Sale")
            {
                Report.ItemSalePDForm f = new Report.ItemSalePDForm();
                f.SummaryData(cmbPOS.Text, dateFRM.Text, dateTO.Text, from, to, session, firm, cmbType.Text);
                f.Show();
            }
            else if (cmbReport.Text == "Item Category Wise Sale" && rbtnDaily.Checked)
            {
                Report.ItemCategoryWiseSaleForm f = new Report.ItemCategoryWiseSaleForm();
                f.DPData(cmbPOS.Text, from, to, dateFRM.Text, dateFRM.Text, cmbLayout.Text, session, firm);
                f.Show();
            }
            else if (cmbReport.Text == "Item Category Wise Sale")
            {
                Report.ItemCategoryWiseSalePDForm f = new Report.ItemCategoryWiseSalePDForm();
                // This form takes the from date first and gets no item range or layout.
                f.DPData(dateFRM.Text, cmbPOS.Text, dateTO.Text, session, firm);
                f.Show();
            }
            else if (cmbReport.Text == "Top Sale" && rbtnDaily.Checked)
            {
                Report.TopSaleForm f = new Report.TopSaleForm();
                f.TOPData(cmbPOS.Text, dateFRM.Text, dateFRM.Text, session, firm);
                f.Show();
            }
            else if (cmbReport.Text == "Top Sale")
            {
                Report.TopSalePDForm f = new Report.TopSalePDForm();
                f.TOPData(cmbPOS.Text, dateFRM.Text, dateTO.Text, session, firm);
                f.Show();
            }
            else if (rbtnDaily.Checked)
            {
                Report.BottomSaleForm f = new Report.BottomSaleForm();
                f.BOTTOMData(cmbPOS.Text, dateFRM.Text, dateFRM.Text, session, firm);
                f.Show();
            }
            else
            {
                Report.BottomSalePDForm f = new Report.BottomSalePDForm();
                f.BOTTOMData(cmbPOS.Text, dateFRM.Text, dateTO.Text, session, firm);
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

        private void ItemSale_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview brings F1 and F2 here from any control. Escape and Enter reach btnClose
            // and btnOk through CancelButton and AcceptButton instead.
            if (e.KeyCode == Keys.F1)
            {
                Help("Help for From Item Code");
            }
            if (e.KeyCode == Keys.F2)
            {
                Help("Help for To Item Code");
            }
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue.</summary>
        private void Help(string text)
        {
            ListofUser f = new ListofUser(this);
            // Hands over the POS combo box itself along with session and firm.
            f.TXTFData(text, cmbPOS, session, firm);
            f.Owner = this;
            // Show opens the list modelessly, so this form stays usable while it is open.
            f.Show();
        }
    }
}
