/*
 * Gathers a location, a date range, a purchase type and a date basis, and passes them to
 * Report.PurchaseForm. The constructor builds a SqlConnection from DataLAccess. Load gets firm,
 * session and date from the owner, hands that date to ReportCriteria.Dates with both pickers, then
 * fills the locations for the firm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "IWPER-Item Wise Purchase Report": location, period and purchase type for
    /// Report.PurchaseForm, which lists every item line of the purchase entries by bill date ("IDW") or
    /// by entry date.
    /// </summary>
    public partial class ItemWisePurchaseEntry : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public ItemWisePurchaseEntry()
        {
            // This must run before dlac.SqlCon is read.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ItemWisePurchaseEntry_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.PurchaseForm f = new Report.PurchaseForm();
            // Bill Date starts checked, so the default flag is "IDW", and Entry Date sends "EDW".
            // The purchase type goes as the ComboBox itself, not its text.
            f.DATA(cmbLocation.Text.Trim(), dateFRM.Text, dateTO.Text, cmbPurType, rbtnBillDate.Checked ? "IDW" : "EDW", session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void ItemWisePurchaseEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through the confirming close handler.
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control in tab order and wraps around.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
