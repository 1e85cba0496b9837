/*
 * Collects criteria for two stock reports and opens them. Load fills the POS, item-code and
 * order-number lists for the firm taken from the owner form. The set-sale button passes the POS
 * and code combo boxes themselves along with the period. The order button passes the order, the
 * from-date, the POS and the paper size. Each click opens the report in a new non-modal window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Stock reports no other screen opens: the sale of set items of a POS for a code range and a
    /// period (Report.CHILDITEMSET), and the print of one goods order of a POS and date
    /// (Report.ReOrderForm, A4 or A5).
    /// </summary>
    public partial class StockReportCriteria : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public StockReportCriteria()
        {
            // The connection string is read from dlac.SqlCon only after CreateConnection has run,
            // and con then replaces the empty connection made by the field initializer.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void StockReportCriteria_Load(object sender, EventArgs e)
        {
            try
            {
                // Title runs first because firm is the @Firm value for every Fill below. An
                // exception at any step skips the remaining fills and is only shown as a message.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbPOS, con, ReportCriteria.POSCodes, firm, true);
                // Both code boxes use the same query, so the from and to lists offer identical
                // codes.
                ReportCriteria.Fill(cmbFrmCode, con, "select distinct CD from AUTO_CHILDITEM where Firm=@Firm", firm, false);
                ReportCriteria.Fill(cmbToCode, con, "select distinct CD from AUTO_CHILDITEM where Firm=@Firm", firm, false);
                ReportCriteria.Fill(cmbOrderNo, con, "select distinct Order_No from APOS_OrderPrint where Firm=@Firm", firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void btnSetSale_Click(object sender, EventArgs e)
        {
            Report.CHILDITEMSET f = new Report.CHILDITEMSET();
            f.DATA(cmbPOS, cmbFrmCode, cmbToCode, dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            Report.ReOrderForm f = new Report.ReOrderForm();
            // Only dateFRM is passed as the order date, so dateTO plays no part in this report.
            f.ORDERNO(cmbOrderNo, dateFRM.Text, cmbPOS, cmbPaper.Text, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void StockReportCriteria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Enter is swallowed and focus moves to the next tab stop, wrapping past the last
                // control, so keyboard entry walks through the criteria fields.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
