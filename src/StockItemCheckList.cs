/*
 * Collects the criteria for a stock item check report and opens Report.StockItemCheckListForm with
 * them. The constructor prepares a connection from DataLAccess. Load uses that connection and the
 * firm read from the owner to fill the location and item code combos. SHOW hands those combos, the
 * date text and the firm to a new report form. PassValue and PassValue1 let other code set the
 * from and to codes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "SICR-Stock Item Check Report": location, item code range and date for
    /// Report.StockItemCheckListForm.
    /// </summary>
    public partial class StockItemCheckList : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from the DataLAccess connection
        /// string, and every Fill call in Load reads through it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public StockItemCheckList()
        {
            // This must run before SqlCon is read, so that there is a connection string to copy
            // into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Writes the code into the From combo; PassValue1 does the same for the To combo.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            cmbfrmCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            cmbtoCode.Text = code;
        }

        private void StockItemCheckList_Load(object sender, EventArgs e)
        {
            try
            {
                // Title reads firm, session and date from Owner, so Owner has to be set before the
                // form loads. If any step throws, the message is shown and the combos after it
                // stay unfilled.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
                ReportCriteria.Fill(cmbfrmCode, con, ReportCriteria.Items, firm, false);
                ReportCriteria.Fill(cmbtoCode, con, ReportCriteria.Items, firm, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.StockItemCheckListForm f = new Report.StockItemCheckListForm();
            // The report gets the combos themselves rather than their text, and dateTO.Text is in
            // the designer's dd MMMM yyyy format.
            f.GETDATA(cmbfrmCode, cmbtoCode, dateTO.Text, firm, cmbLocation);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void StockItemCheckList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // KeyPreview lets the form see keys first, so Enter is swallowed and focus moves
                // to the next control in tab order, wrapping from the last to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
