/*
 * Collects criteria for a supplier-wise purchase report and hands them to Report.PurSWSummForm.
 * The constructor builds the connection. Load passes the owner form to ReportCriteria to get firm,
 * session and date, then seeds the date pickers and the location list. SHOW forwards the trimmed
 * fields, and PassValue1 and PassValue2 let another form fill the supplier code boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "PSR-Purchase Supplier Report": location, supplier code range, period and purchase type
    /// for Report.PurSWSummForm (purchases supplier-wise).
    /// </summary>
    public partial class PurchaseSupplier : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public PurchaseSupplier()
        {
            dlac.CreateConnection();
            // Load hands this connection to ReportCriteria.Fill, so it is built from the data
            // layer's connection string before the form can load.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue1(string code, string desc)
        {
            txtFSCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtTSCode.Text = code;
        }

        private void PurchaseSupplier_Load(object sender, EventArgs e)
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
            Report.PurSWSummForm f = new Report.PurSWSummForm();
            // The purchase type is passed as the ComboBox itself, while the dates are passed as
            // the pickers' text in their dd MMMM yyyy format. Each click opens a new, non-modal
            // report form.
            f.PSW_DATA(cmbLocation.Text.Trim(), txtFSCode.Text.Trim(), txtTSCode.Text.Trim(), dateFRM.Text, dateTO.Text, cmbPurType, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PurchaseSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is suppressed so the focused control does not also act on it, and focus
                // moves to the next tab stop, wrapping after the last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
