/*
 * Offers from and to item code lists for the firm and opens Report.ItemWiseLedgerForm. The
 * constructor builds a SqlConnection from DataLAccess's connection string. Load reads firm,
 * session and date from the owner and fills both code lists over that connection. The SHOW button
 * creates the report with its default constructor and shows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Item Wise Ledger: opens Report.ItemWiseLedgerForm, which takes no criteria (its query names
    /// its item itself); the code range is what ListofUser's help fills.
    /// </summary>
    public partial class ItemWiseLedger : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public ItemWiseLedger()
        {
            // CreateConnection runs first because the next line reads dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            cmbFrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoCode.Text = code;
        }

        private void ItemWiseLedger_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                // Each combo is filled by its own call, so each gets its own item list.
                ReportCriteria.Fill(cmbFrmCode, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbtoCode, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.ItemWiseLedgerForm f = new Report.ItemWiseLedgerForm();
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ItemWiseLedger_KeyDown(object sender, KeyEventArgs e)
        {
            // Routing Escape through btnClose_Click keeps the confirmation prompt, because this
            // form sets no CancelButton.
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter from reaching the focused control. The focus
                // then moves forward in tab order and wraps, so Enter on CLOSE goes back to From
                // Code.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
