/*
 * Collects a location, a date range and an item code range, then opens the item-wise purchase
 * report with them. On load, firm, session and date come from the owner window, and the combos are
 * filled over the connection built in the constructor. Help lists can set either item combo
 * through PassValue or PassValue1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Item Purchase: location, period and item code range for Report.ITEMPURCHASEFORM (item-wise
    /// purchase).
    /// </summary>
    public partial class ITEMPURCHASE : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public ITEMPURCHASE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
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

        private void ITEMPURCHASE_Load(object sender, EventArgs e)
        {
            try
            {
                // firm, session and date are out parameters, so they are assigned here before the
                // Dates and Fill calls that use them.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
                ReportCriteria.Fill(cmbFICode, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbTICode, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ITEMPURCHASEFORM f = new Report.ITEMPURCHASEFORM();
            // Dates are passed as the pickers' displayed text in the "dd MMMM yyyy" format, not as
            // DateTime values, and the codes are trimmed.
            f.SummaryData(cmbLocation.Text.Trim(), dateFRM.Text, dateTO.Text, cmbFICode.Text.Trim(), cmbTICode.Text.Trim(), session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ITEMPURCHASE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter first. Suppressing the key stops the active
                // control from acting on it, and focus moves to the next tab stop, wrapping after
                // the last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
