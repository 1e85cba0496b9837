/*
 * Collects a POS code and an item code range and opens Report.StockRegisterForm with them. The
 * constructor builds a connection from DataLAccess. Load reads the firm from the owner and fills
 * the POS and item combos through that connection. SHOW passes the three combos to a new report
 * form. Unlike the ledger and check list forms it has no date picker, and the firm is used only to
 * fill the lists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "SRR-Stock Register Report": POS code and item code range for Report.StockRegisterForm.
    /// </summary>
    public partial class StockRegister : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public StockRegister()
        {
            // This must run before SqlCon is read, so that its connection string can be copied
            // into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Writes the code into the From combo; PassValue1 does the same for the To combo.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            cmbfrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoCode.Text = code;
        }

        private void StockRegister_Load(object sender, EventArgs e)
        {
            try
            {
                // Title needs Owner set before the form loads. If any step throws, the message is
                // shown and the later combos stay empty.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                // The POS list passes true as the last Fill argument, while the item lists pass
                // false.
                ReportCriteria.Fill(cmbPOS, con, ReportCriteria.POSCodes, firm, true);
                ReportCriteria.Fill(cmbfrmCode, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbtoCode, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.StockRegisterForm f = new Report.StockRegisterForm();
            // Each click opens a new report window that reads the three combos as they are passed.
            f.FIDATA(cmbPOS, cmbfrmCode, cmbtoCode);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void StockRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // Enter is swallowed and focus moves forward in tab order, wrapping from the last
                // control to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
