/*
 * Collects criteria for a POS sale register and opens one of four report forms. Load takes the
 * firm and session from the owning form, then presets the dates, the POS list and the report
 * choice. The Daily/Periodically pair decides whether To Date can be edited. Show picks a form
 * from the report kind and that pair, and passes it the picker texts, the bill range and the
 * stored session and firm.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// "SR-Sale Register" (ADMINSUPERLOGIN opens it): the bills of a POS in a bill range for one day
    /// (Report.SaleRegisterForm) or a period (SaleRegisterPDForm), or its sale returns (ReturnSaleForm,
    /// ReturnSalePDForm).
    /// </summary>
    public partial class SaleRegister : Form
    {
        /// <summary>
        /// Set in Load from the owning form and handed to every report that Show opens.
        /// </summary>
        public string session, firm;

        public SaleRegister()
        {
            InitializeComponent();
        }

        private void SaleRegister_Load(object sender, EventArgs e)
        {
            try
            {
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Index 0 is "Sale". If an earlier step throws, the catch skips this line and the
                // next, which leaves no report chosen and To Date enabled.
                cmbReport.SelectedIndex = 0;
                // Daily is checked by default, so only From Date counts until Periodically is
                // chosen.
                dateTO.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rbtnPeriodically_CheckedChanged(object sender, EventArgs e)
        {
            dateTO.Enabled = rbtnPeriodically.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any other text, including an empty selection, falls through to the sale branches.
            if (cmbReport.Text == "Sale Return")
            {
                if (rbtnDaily.Checked)
                {
                    Report.ReturnSaleForm f = new Report.ReturnSaleForm();
                    // For a single day, the from date fills both date slots.
                    f.DPDTData(dateFRM.Text, cmbPOS.Text, dateFRM.Text, session, firm);
                    f.Show();
                }
                else
                {
                    Report.ReturnSalePDForm f = new Report.ReturnSalePDForm();
                    f.DPDTData(dateFRM.Text, cmbPOS.Text, dateTO.Text, session, firm);
                    f.Show();
                }
            }
            else if (rbtnDaily.Checked)
            {
                Report.SaleRegisterForm f = new Report.SaleRegisterForm();
                // The bill combos accept free text, so it is trimmed. The daily report again gets
                // dateFRM as its end date.
                f.DPDTData(dateFRM.Text, cmbPOS.Text, cmbFrmBill.Text.Trim(), cmbToBill.Text.Trim(), dateFRM.Text, session, firm);
                f.Show();
            }
            else
            {
                Report.SaleRegisterPDForm f = new Report.SaleRegisterPDForm();
                f.DPDTData(dateFRM.Text, cmbPOS.Text, cmbFrmBill.Text.Trim(), cmbToBill.Text.Trim(), dateTO.Text, session, firm);
                f.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Esc also lands here, because btnClose is the form's CancelButton.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
