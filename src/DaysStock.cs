/*
 * Lets the user pick a from-item, a to-item and a date for the day stock report. The constructor
 * builds a SqlConnection from DataLAccess's connection string. Load uses that connection to fill
 * both item lists, after reading firm, session and running date from the owning form. OK passes
 * the trimmed item texts, the picker text and the running date to DayStockForm.FTDData. Because
 * KeyPreview is on, Escape and Enter are handled at form level.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "DSR-Day Stock Report": item range and date for Report.DayStockForm, with the running date
    /// of the main window.
    /// </summary>
    public partial class DaysStock : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's string, which is the
        /// object the Fill calls receive.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public DaysStock()
        {
            // Must run before the next line, which reads dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DaysStock_Load(object sender, EventArgs e)
        {
            try
            {
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateTO);
                // Both lists get the same item set, so either end of the range can be any item.
                ReportCriteria.Fill(cmbFrmItem, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbToItem, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.DayStockForm f = new Report.DayStockForm();
            f.FTDData(cmbFrmItem.Text.Trim(), cmbToItem.Text.Trim(), dateTO.Text, date);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void DaysStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter reaching the focused control. SelectNextControl then moves forward
                // through tab stops and wraps from the last control to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
