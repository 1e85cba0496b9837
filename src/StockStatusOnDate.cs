/*
 * Collects a location, an item code range and a closing date, then opens Report.StockStatusForm
 * with them. Load takes firm, session and running date from the owner window through
 * ReportCriteria and fills the lists. PassValue1 and PassValue2 set the range's ends from outside,
 * and OK sends the trimmed box texts as they stand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "SSORD-Stock Status On Date Report": location, item code range and date for
    /// Report.StockStatusForm.
    /// </summary>
    public partial class StockStatusOnDate : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public StockStatusOnDate()
        {
            // CreateConnection has to run before SqlCon's connection string is read to build con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue1(string code, string desc)
        {
            cmbFrmCode.Text = code;
        }

        public void PassValue2(string code, string desc)
        {
            cmbtoCode.Text = code;
        }

        private void StockStatusOnDate_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception in these loading steps only shows its message, so the boxes stay
                // as far as they were filled.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateTO);
                // Locations is filled with true and items with false as the last argument.
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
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
            Report.StockStatusForm f = new Report.StockStatusForm();
            // Texts are passed, not selected items, so a typed code that is not in the list still
            // goes through.
            f.FTData(cmbFrmCode.Text.Trim(), cmbtoCode.Text.Trim(), cmbLocation.Text.Trim(), dateTO.Text, session, firm);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void StockStatusOnDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Setting SuppressKeyPress keeps Enter from reaching the focused control, so the
                // key only moves focus to the next one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
