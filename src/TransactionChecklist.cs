/*
 * Collects a location, supplier and item code ranges and a period, and opens a
 * Report.TransClistForm with them. Load reads firm, session and running date from the owner window
 * and fills the location list; other forms write picked codes into the range boxes through the
 * PassValue methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "TCR-Transaction Checklist Report": location, supplier and item code ranges and a period
    /// for Report.TransClistForm (the purchase entry lines).
    /// </summary>
    public partial class TransactionChecklist : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        /// <summary>
        /// The DataLAccess connection is created first so its connection string can be copied into
        /// con, which Load uses to fill the locations.
        /// </summary>
        public TransactionChecklist()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the start supplier code; desc is not used. PassValue1 to PassValue3 fill the end
        /// supplier, start item and end item the same way.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtfrmsupplier.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txttoSupplier.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtfrmItem.Text = code;
        }

        public void PassValue3(string code, string desc)
        {
            txttoItem.Text = code;
        }

        private void TransactionChecklist_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set by the opening form, since firm, session and date all come
                // from it and Fill needs firm.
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
            Report.TransClistForm f = new Report.TransClistForm();
            // Codes are trimmed and empty boxes pass empty strings; dates go as the pickers' text
            // in their day, month name, year format.
            f.TCData(cmbLocation.Text.Trim(), txtfrmsupplier.Text.Trim(), txttoSupplier.Text.Trim(), txtfrmItem.Text.Trim(), txttoItem.Text.Trim(), dateFRM.Text, dateTO.Text);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void TransactionChecklist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter from reaching the box; focus moves to the next
                // control, wrapping at the last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
