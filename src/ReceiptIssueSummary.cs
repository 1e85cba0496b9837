/*
 * Collects a location, an item range, a period and two report choices, then hands the controls
 * themselves to Report.ReceiptIssueSummaryForm.GETDATA. The constructor calls
 * DataLAccess.CreateConnection only to copy its connection string into con, which the load handler
 * uses to fill the location list and both item lists through ReportCriteria. PassValue and
 * PassValue1 let another form write an item code into the from and to boxes. In both, the desc
 * argument is ignored. Enter moves the focus on instead of pressing a button, and Escape runs the
 * close prompt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "RISR-Receipt Issue Summary Report": location, range, period, what the report is on and
    /// what the range is of, for Report.ReceiptIssueSummaryForm (the daily stock rows of AUTO_STOCK).
    /// </summary>
    public partial class ReceiptIssueSummary : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection that carries the DataLAccess connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public ReceiptIssueSummary()
        {
            dlac.CreateConnection();
            // con is a separate SqlConnection that shares only the string with dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbfrmItem.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoItem.Text = code;
        }

        private void ReceiptIssueSummary_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                // The last argument is true only for the location list, and false for both item
                // lists.
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
                ReportCriteria.Fill(cmbfrmItem, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbtoItem, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ReceiptIssueSummaryForm f = new Report.ReceiptIssueSummaryForm();
            // firm is passed twice: once after the item range and once before session.
            f.GETDATA(cmbLocation, cmbfrmItem, cmbtoItem, firm, dateFRM.Text, dateTO.Text, cmbReportOn, cmbROItem, firm, session);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ReceiptIssueSummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps Enter from reaching the focused control. With wrap set,
                // SelectNextControl moves from the last tab stop back to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
