/*
 * Takes a location and a period and opens either the transfer register (Report.TIRegForm) or the
 * slip of one reference number (Report.TransferInternalForm). Load sets firm, session and date
 * from the owner and fills the locations; each change of the location text reloads the reference
 * numbers of that location's internal transfers for the session and firm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "TRR-Transaction Register Report": the internal transfers of a period
    /// (Report.TIRegForm), and the slip of one transfer of the location (Report.TransferInternalForm).
    /// </summary>
    public partial class TransactionRegister : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public TransactionRegister()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void TransactionRegister_Load(object sender, EventArgs e)
        {
            try
            {
                // Title runs before Fill so that firm and session are already set if filling the
                // location list raises TextChanged and its query.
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
            Report.TIRegForm f = new Report.TIRegForm();
            // The register gets only the location and the pickers' text; the reference number
            // plays no part.
            f.TXTDATA(cmbLocation.Text.Trim(), dateFRM.Text, dateTO.Text);
            f.Show();
        }

        private void btnSlip_Click(object sender, EventArgs e)
        {
            Report.TransferInternalForm f = new Report.TransferInternalForm();
            // The slip gets the trimmed reference text, empty if none was picked, and the location
            // combo itself rather than its text.
            f.RDATA(cmbRefNo.Text.Trim(), cmbLocation, session, firm);
            f.Show();
        }

        /// <summary>The reference numbers of the location's internal transfers in this session.</summary>
        private void cmbLocation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // distinct keeps one entry per reference number, since a transfer can have several
                // rows. The adapter opens and closes con itself.
                SqlDataAdapter da = new SqlDataAdapter("select distinct Reference_No from APOS_Transfer_Internal where From_Location=@Location and Session=@Session and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                // A null session or firm, before Load has set them, is sent as an empty string.
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmbRefNo.DataSource = dt;
                cmbRefNo.DisplayMember = "Reference_No";
                // No reference is preselected after a reload, so the slip uses only one the user
                // picks or types.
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

        private void TransactionRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is swallowed and focus moves to the next control, wrapping at the last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
