/*
 * Collects criteria for a quantity-on-hand report and opens one of four report forms. The
 * constructor builds the connection that Load needs when it asks ReportCriteria for firm, session
 * and date and fills the location list. PassValue and PassValue1 let another form set the code
 * range. SHOW picks the report form from the Report On text and the All Locations box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "QOHR-Quantity On Hand Report": location, what the range is of (item code, group,
    /// category or set item), the range and the date. Set items open Report.QOHSET; group or category
    /// over all locations Report.QOHGrpForm or Report.QOHCatForm; the rest Report.QOHCodeForm.
    /// </summary>
    public partial class QuantityonHand : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public QuantityonHand()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbfrmcode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtocode.Text = code;
        }

        private void QuantityonHand_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Location and code range are trimmed once here and shared by every branch below.
            string location = cmbLocation.Text.Trim();
            string frm = cmbfrmcode.Text.Trim();
            string to = cmbtocode.Text.Trim();
            // Branch order matters: Set Item wins even when All Locations is checked. The
            // comparisons are exact, case-sensitive matches on the editable combo text, so typed
            // text such as item group falls through to the last branch.
            if (cmbReportOn.Text == "Set Item")
            {
                Report.QOHSET f = new Report.QOHSET();
                f.FIDATA(location, cmbReportOn, frm, to, session, firm, dateTO.Text);
                f.Show();
            }
            else if (chkAllLocation.Checked && cmbReportOn.Text == "Item Group")
            {
                Report.QOHGrpForm f = new Report.QOHGrpForm();
                // With All Locations checked, an empty string replaces the selected location.
                f.FIDATA("", frm, to, session, firm, dateTO.Text);
                f.Show();
            }
            else if (chkAllLocation.Checked && cmbReportOn.Text == "Item Category")
            {
                Report.QOHCatForm f = new Report.QOHCatForm();
                f.FIDATA("", frm, to, session, firm, dateTO.Text);
                f.Show();
            }
            else
            {
                // Reached by Item Code whether or not the box is checked, and by group or category
                // when it is unchecked. For example, Item Group left unchecked sends the selected
                // location and passes cmbReportOn itself.
                Report.QOHCodeForm f = new Report.QOHCodeForm();
                f.FIDATA(location, cmbReportOn, frm, to, session, firm, dateTO.Text);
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

        private void QuantityonHand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter first. It is suppressed here and moves focus
                // to the next tab stop, wrapping after the last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
