/*
 * Collects a location and an as-of date, then opens Report.StockStatusForm for them. The
 * constructor builds the form's own SqlConnection. Load takes firm, session and date from the
 * owner form, sets the date picker from that date, and fills the location list over that
 * connection. The Show button passes the same firm and session to the report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "BRR-Below Reorder Report": the stock of a location against its reorder, minimum and maximum
    /// levels, through Report.StockStatusForm.
    /// </summary>
    public partial class BelowReorder : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set only in Load through Title's out parameters; btnOk_Click sends firm and session on
        /// as Load left them.
        /// </summary>
        public string firm, session, date;

        public BelowReorder()
        {
            // CreateConnection must run first, because the next line reads
            // dlac.SqlCon.ConnectionString to build the connection that fills the location list.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BelowReorder_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                // The first failing step skips the rest, so a failed Title leaves the dates and
                // locations unset.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.StockStatusForm f = new Report.StockStatusForm();
            // The two leading arguments are empty strings; the location is trimmed and the date
            // goes as the picker's display text.
            f.FTData("", "", cmbLocation.Text.Trim(), dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void BelowReorder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress stops Enter reaching the focused control; focus moves forward
                // through tab stops, into nested controls, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
