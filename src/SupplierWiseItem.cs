/*
 * Collects a location and a from/to supplier code range, then opens the supplier item list report
 * with them, the firm and the session. Load takes firm, session and date from the owner's title
 * only when DATAFM has not supplied a firm, then fills the location list for that firm. Enter
 * steps focus forward and Escape asks before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Supplier Wise Item List: location and supplier code range for Report.SupplierItemListForm.
    /// Item Master hands over firm and session (DATAFM); opened from elsewhere, they come from the
    /// owner's title.
    /// </summary>
    public partial class SupplierWiseItem : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public SupplierWiseItem()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void DATAFM(string fm, string ssn)
        {
            firm = fm;
            session = ssn;
        }

        private void SupplierWiseItem_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty firm, even one passed to DATAFM, also falls back to the owner's title.
                if (string.IsNullOrEmpty(firm))
                {
                    ReportCriteria.Title(Owner, out firm, out session, out date);
                }
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.SupplierItemListForm f = new Report.SupplierItemListForm();
            // The report form gets the controls themselves rather than their text.
            f.SUPPDATA(cmbLocation, txtFromSupplier, txtToSupplier, firm, session);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void SupplierWiseItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter keystroke from being passed on to the control as a key press.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
