/*
 * Collects an item code range and a from/to period and opens Report.StockLedgerForm with them. The
 * constructor builds a connection from DataLAccess. Load fills both item combos through that
 * connection for the firm read from the owner. SHOW hands the combos, both date texts and the firm
 * to a new report form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "SLR-Stock Ledger Report": an item code range and a period for Report.StockLedgerForm,
    /// which lists the sales and purchases of each item; the firm names the report.
    /// </summary>
    public partial class StockLedger : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public StockLedger()
        {
            // This must run before SqlCon is read, so that its connection string can be copied
            // into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void StockLedger_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                // Sets both pickers from the owner's date. A failure here or in either Fill skips
                // the remaining steps and only shows the message.
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbFrmItem, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbToItem, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.StockLedgerForm f = new Report.StockLedgerForm();
            // Each click opens a separate report window, and the dates are passed as their dd MMMM
            // yyyy text.
            f.GETDATA(cmbFrmItem, cmbToItem, dateFRM.Text, dateTO.Text, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void StockLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same confirmation as the CLOSE button.
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Enter is swallowed and focus moves forward in tab order, wrapping at the end.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
