/*
 * Reads the firm and session from the owning form, sets the date pickers and POS list, then picks
 * the first report so the lower fields are laid out. Changing the report clears the five lower
 * fields, fills the lists that report uses, and sets their captions; a field is enabled only when
 * its caption is not empty. OK builds the matching report form, passes it the current field values
 * and the stored firm and session, and shows it.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// The report viewers that no other criteria screen names: the day book
    /// (Report.DayBookForm), the supplier/customer day book (SuppCustDayBookReportForm), the sale by
    /// school, class and section (SCSWiseSaleForm), the return voucher (ReturnReportForm) and the
    /// sale return bill (SALERETURNFORM). The lower fields take what the chosen report asks for;
    /// their captions say which.
    /// </summary>
    public partial class OtherReports : Form
    {
        /// <summary>
        /// Set in Load from the owner. Every report except the supplier/customer day book receives
        /// them.
        /// </summary>
        public string session, firm;

        public OtherReports()
        {
            InitializeComponent();
        }

        private void OtherReports_Load(object sender, EventArgs e)
        {
            try
            {
                // Firm is read first because FillPOS and every later Fill call in the
                // report-change handler take it.
                firm = CriteriaTitle.Firm(Owner);
                session = CriteriaTitle.Session(Owner);
                CriteriaTitle.SetDate(Owner, dateFRM, dateTO);
                CriteriaTitle.FillPOS(cmbPOS, firm);
                // Selecting the first report here sets up the captions and lists before the user
                // picks anything.
                cmbReport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A load failure only shows its message, and the form still opens.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Names the lower fields after what the chosen report takes and lists their choices.</summary>
        private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string[] captions;
                // Clearing lists and text first keeps choices from the previous report out of the
                // new report's fields.
                cmbType.Items.Clear();
                cmbFrom.Items.Clear();
                cmbTo.Items.Clear();
                cmbSection.Items.Clear();
                cmbType.Text = cmbFrom.Text = cmbTo.Text = cmbSection.Text = "";
                // Each captions entry matches a field in order: txtNo, cmbType, cmbFrom, cmbTo,
                // cmbSection. For example, case 1 gives "", "", From, To, "", so only cmbFrom and
                // cmbTo are enabled. The default branch covers index 4 and any other index.
                switch (cmbReport.SelectedIndex)
                {
                    case 0:
                        captions = new[] { "", "Day Book Type", "Day Book Head", "", "" };
                        cmbType.Items.AddRange(new object[] { "Receipt", "Payment" });
                        CriteriaTitle.Fill(cmbFrom, "select DBHead from APOS_DayBook_Master order by DBHead", firm);
                        break;
                    case 1:
                        captions = new[] { "", "", "From Supplier/Customer", "To Supplier/Customer", "" };
                        break;
                    case 2:
                        captions = new[] { "", "Bill Type (DIC/NDIC)", "School", "Class", "Section" };
                        cmbType.Items.AddRange(new object[] { "DIC", "NDIC" });
                        // DIC is preselected, so a bill type is sent even if the user never opens
                        // the list.
                        cmbType.SelectedIndex = 0;
                        CriteriaTitle.Fill(cmbFrom, "select distinct SchoolName from APOS_ScsMaster", firm);
                        CriteriaTitle.Fill(cmbTo, "select distinct ClassName from APOS_ScsMaster", firm);
                        CriteriaTitle.Fill(cmbSection, "select distinct SectionName from APOS_ScsMaster", firm);
                        break;
                    case 3:
                        captions = new[] { "Reference No", "Paper Size", "Location", "", "" };
                        CriteriaTitle.Fill(cmbFrom, "select Location from APOS_DefaultLocation where Firm=@Firm order by Location", firm);
                        cmbType.Items.AddRange(new object[] { "A4", "THERMAL" });
                        cmbType.SelectedIndex = 0;
                        break;
                    default:
                        captions = new[] { "Bill No", "Bill Format", "", "", "" };
                        CriteriaTitle.Fill(cmbType, "select BillType from AUTO_BILLTYPE where Firm=@Firm", firm);
                        // The bill type query can return no rows, and setting SelectedIndex to 0
                        // on an empty list throws. The guard leaves the field blank instead.
                        if (cmbType.Items.Count > 0) cmbType.SelectedIndex = 0;
                        break;
                }
                // Every captions array must hold exactly five entries, or the loop below indexes
                // past its end.
                Control[] fields = { txtNo, cmbType, cmbFrom, cmbTo, cmbSection };
                Label[] labels = { label5, label6, label7, label8, label9 };
                for (int i = 0; i < fields.Length; i++)
                {
                    labels[i].Text = captions[i];
                    // An empty caption also blanks the label, so a disabled field shows no name.
                    fields[i].Enabled = captions[i] != "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            switch (cmbReport.SelectedIndex)
            {
                case 0:
                    Report.DayBookForm daybook = new Report.DayBookForm();
                    // The day book, and the school/class/section report below, receive the combo
                    // boxes themselves rather than their text.
                    daybook.DATEDATA(dateFRM.Text, dateTO.Text, cmbType, cmbFrom, cmbPOS.Text, session, firm);
                    daybook.Show();
                    break;
                case 1:
                    Report.SuppCustDayBookReportForm suppcust = new Report.SuppCustDayBookReportForm();
                    suppcust.DATA(cmbPOS.Text, cmbFrom.Text.Trim(), cmbTo.Text.Trim(), dateFRM.Text, dateTO.Text);
                    suppcust.Show();
                    break;
                case 2:
                    Report.SCSWiseSaleForm scs = new Report.SCSWiseSaleForm();
                    scs.PASSSCSDATA(cmbType.Text, cmbPOS, cmbFrom, cmbTo, cmbSection, dateFRM.Text, dateTO.Text, firm, session);
                    scs.Show();
                    break;
                case 3:
                    Report.ReturnReportForm voucher = new Report.ReturnReportForm();
                    voucher.LRData(cmbFrom.Text.Trim(), txtNo.Text.Trim(), session, firm, cmbType);
                    voucher.Show();
                    break;
                default:
                    // Only the sale return bill refuses a blank number. The return voucher in case
                    // 3 passes txtNo as it stands.
                    if (string.IsNullOrEmpty(txtNo.Text.Trim()))
                    {
                        MessageBox.Show("Please Enter Bill No");
                        txtNo.Focus();
                        return;
                    }
                    Report.SALERETURNFORM bill = new Report.SALERETURNFORM();
                    bill.DATA(txtNo, cmbPOS.Text, firm, session, cmbType.Text);
                    bill.Show();
                    break;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes only on OK. Cancel leaves it open with its fields unchanged.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
