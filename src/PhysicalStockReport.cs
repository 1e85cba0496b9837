using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// "PSR-Physical Stock Report": the stock a physical count leaves (quantity on hand) for a
    /// location by item code, group or category, through Report.QOHCodeForm.
    /// </summary>
    public partial class PhysicalStockReport : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string firm, session, date;

        public PhysicalStockReport()
        {
            dlac.CreateConnection();
            // Own connection from the same string, replacing the field's initial one.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PhysicalStockReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Firm, session and date come from the owner form; date seeds the As On picker.
                ReportCriteria.Title(Owner, out firm, out session, out date);
                ReportCriteria.Dates(date, dateTO);
                ReportCriteria.Fill(cmbLocation, con, ReportCriteria.Locations, firm, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Report.QOHCodeForm f = new Report.QOHCodeForm();
            // The date goes as picker text in its custom day-month-year format; location and codes
            // are trimmed.
            f.FIDATA(cmbLocation.Text.Trim(), cmbReportOn, cmbFrmCode.Text.Trim(), cmbToCode.Text.Trim(), session, firm, dateTO.Text);
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PhysicalStockReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the default Enter handling; focus moves to the next
                // tab stop and wraps after the last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
    }
}
