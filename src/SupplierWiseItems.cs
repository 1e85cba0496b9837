/*
 * Collects location, supplier and item code ranges and a date period, then opens the supplier wise
 * item report with them plus session and firm. Load reads firm, session and date from the owner's
 * title, sets the period pickers from that date, and fills the location list and both supplier
 * lists with every supplier code. The PassValue methods let help lists fill the code boxes. Enter
 * moves focus and Escape asks before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "SWIR-Supplier Wise Item Report": location, supplier and item code ranges and a period for
    /// Report.SuplierWiseItemReportForm.
    /// </summary>
    public partial class SupplierWiseItems : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public SupplierWiseItems()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Each PassValue fills one range box with the picked code and does not use desc; 1 and 5
        /// are the supplier bounds, 2 and 4 the item bounds.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            cmbFSupp.Text = code;
        }

        public void PassValue5(string code, string desc)
        {
            cmbTSupp.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            txtFItem.Text = code;
        }

        public void PassValue4(string code, string desc)
        {
            txtTItem.Text = code;
        }

        private void SupplierWiseItems_Load(object sender, EventArgs e)
        {
            try
            {
                // Unlike the supplier item list form, this form takes no firm from its caller, so
                // the title is always read.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateFRM, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
                ReportCriteria.Fill(cmbFSupp, con, "select Supplier_Code from APOS_Supplier_Master", firm, false);
                ReportCriteria.Fill(cmbTSupp, con, "select Supplier_Code from APOS_Supplier_Master", firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.SuplierWiseItemReportForm f = new Report.SuplierWiseItemReportForm();
            // Codes are trimmed, dates go as the picker text in its dd MMMM yyyy format, and
            // session comes before firm in this call.
            f.DATA(cmbLocation.Text.Trim(), cmbFSupp.Text.Trim(), cmbTSupp.Text.Trim(), txtFItem.Text.Trim(), txtTItem.Text.Trim(), dateFRM.Text, dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void SupplierWiseItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
