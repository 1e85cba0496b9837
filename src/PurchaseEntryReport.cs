/*
 * Collects a location and reference number and opens the purchase entry printout for them. Load
 * reads firm, session and date from the owner window and fills the location list. Each change of
 * location reloads the reference numbers saved for that location, session and firm, and PassValue3
 * lets a help list set the reference directly. OK hands the trimmed choices, with session and
 * firm, to Report.PurchaseEntryForm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Purchase Entry Report: the printout of one purchase entry (location and reference number)
    /// through Report.PurchaseEntryForm.
    /// </summary>
    public partial class PurchaseEntryReport : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public PurchaseEntryReport()
        {
            dlac.CreateConnection();
            // The form keeps its own connection built from dlac's connection string; the reference
            // query below uses it.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue3(string code, string desc)
        {
            cmbRefNo.Text = code;
        }

        private void PurchaseEntryReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Title must run before Fill, because Fill takes firm and every later query
                // filters on session and firm.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.PurchaseEntryForm f = new Report.PurchaseEntryForm();
            // The choices are passed as typed, even when empty.
            f.LRData(cmbLocation.Text.Trim(), cmbRefNo.Text.Trim(), session, firm);
            f.Show();
        }

        /// <summary>The reference numbers of the location's purchase entries in this session.</summary>
        private void cmbLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter("select distinct Reference_No from APOS_PurchaseEntry where Location=@Location and Session=@Session and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                // If Load failed before Title ran, session and firm are null; they are sent as
                // empty strings instead.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Rebinding replaces the whole list, so references from the previous location
                // never remain.
                cmbRefNo.DataSource = dt;
                cmbRefNo.DisplayMember = "Reference_No";
                // Leaves nothing selected, so a reference from another location is not carried
                // over.
                cmbRefNo.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PurchaseEntryReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is swallowed and focus moves to the next tab stop, wrapping from the last
                // control to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
